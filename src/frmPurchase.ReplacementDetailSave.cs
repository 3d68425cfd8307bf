/*
 * Writes each filled line of the dgv1 grid to tReplReceiveDetail, tProductLedger and
 * tRprSerialDetail, using one OleDb command that runs inside the open save transaction. For each
 * line, SaveReplRecvDetail looks up master-table codes for the grid's display values and converts
 * month/year cells into "yyyy/MM/dd" strings. It also works out a per-unit cost, then inserts one
 * detail row and one or more ledger rows. The cbPurcType selection chooses between a receive path
 * (index 0) and an issue path, and the issue path first flags matching stored detail rows as sent
 * to the dealer. The method overwrites class fields such as Mfg, Exp, StrCode, SQL and AcTranType
 * that the rest of frmPurchase shares, and it reads CodeParty, DateInward and cCostOth, which must
 * already be set.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        /// <summary>
        /// All statements share one command, and its parameters are cleared and refilled before
        /// each statement because OleDb binds "?" placeholders strictly by position. A failed
        /// lookup, conversion or insert throws out of the method partway through a line, after some
        /// of that line's rows have been written inside OlTrSave.
        /// </summary>
        private void SaveReplRecvDetail()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // OleDb requires the command's transaction to match the one pending on the connection,
            // so OlTrSave must already be begun on GeneralClass.con before this method is called.
            cmd.Transaction = OlTrSave;

            decimal Pcs, IPSQty;
            decimal Cost;

            // The loop stops one short of Rows.Count, so the grid's final row is never saved. Rows
            // whose DcSr cell is null are skipped as well.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (dgv1.Rows[i].Cells["DcSr"].Value != null)
                {
                    //Compute Cost
                    CodeExcise = ""; CodeTax = ""; Mfg = ""; Exp = ""; MfgByCode = ""; StrCode = "";

                    // Only PROD companies store excise and tax codes on the detail row; for any
                    // other company both stay empty. First throws InvalidOperationException when
                    // no master row matches the configured code.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Under GST no excise code is looked up, so CodeExcise keeps the empty
                        // string it was reset to above.
                        if (GeneralClass.TaxPattern != "GST")
                            CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString().CompareTo(GeneralClass.BasicExcise) == 0).Select(d => d["ExcCode"].ToString()).First();
                        CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString().CompareTo(GeneralClass.BasicTax) == 0).Select(d => d["TaxCode"].ToString()).First();
                    }

                    // Mfg was just reset to an empty string, so this test is true only for an
                    // empty cell, which is stored as 1900/01/01. Any other value is read as
                    // month/year: "05/2023" gives Substring(3,4) = "2023" and Substring(0,2) =
                    // "05", so Mfg becomes "2023/05/01". A shorter value throws
                    // ArgumentOutOfRangeException.
                    if (dgv1.Rows[i].Cells["DcMfg"].Value.ToString().CompareTo(Mfg) == 0)
                        Mfg = "1900/01/01";
                    else
                        Mfg = dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(3, 4) + "/" + dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(0, 2) + "/01";

                    // Expiry uses the same conversion but is pinned to day 28, so "11/2025"
                    // becomes "2025/11/28" and an empty cell becomes 1900/01/28.
                    if (dgv1.Rows[i].Cells["DcExp"].Value.ToString().CompareTo(Exp) == 0)
                        Exp = "1900/01/28";
                    else
                        Exp = dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(3, 4) + "/" + dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(0, 2) + "/28";

                    // Maps the manufacturer name shown in the grid to its ComMfgCode with a
                    // culture-sensitive, case-sensitive CompareTo. A blank cell leaves MfgByCode
                    // empty, and a name that is missing from dtCompanyMfg makes First throw.
                    if (dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString().Trim() != "")
                        MfgByCode = dtCompanyMfg.AsEnumerable().Where(d => d["ComMfgName"].ToString().CompareTo(dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString()) == 0).Select(d => d["ComMfgCode"]).First().ToString();
                    
                    // Uses the same lookup to turn the store description into its StorCode; a
                    // blank cell leaves StrCode empty.
                    if (dgv1.Rows[i].Cells["DcStore"].Value.ToString().Trim() != "")
                        StrCode = dtStores.AsEnumerable().Where(d => d["StorDesc"].ToString().CompareTo(dgv1.Rows[i].Cells["DcStore"].Value.ToString()) == 0).Select(d => d["StorCode"]).First().ToString();

                    // Pcs is the product's QtyBox from dtProdMast. The product code must exist
                    // there, and Pcs only feeds the box-to-unit conversion when a second unit is
                    // enabled.
                    Pcs = Convert.ToDecimal(dtProdMast.AsEnumerable().Where(d => d["PrdCode"].ToString().CompareTo(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString()) == 0).Select(d => d["QtyBox"]).First());
                    IPSQty = 0;
                    Cost = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                    // Applies the header discount percentage to the line amount: an amount of 1000
                    // at 10 percent leaves 900. txtDiscountPer must parse as a decimal.
                    Cost = Cost - ((Cost * Convert.ToDecimal(txtDiscountPer.Text)) / 100);
                    // IPSQty is the total unit count, and dividing by it turns Cost into a
                    // per-unit figure. A zero total makes the decimal division throw
                    // DivideByZeroException.
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        // The total is boxes times pieces per box, plus loose second-unit
                        // quantity, plus free units: 2 boxes of 12, 3 loose and 1 free give 28.
                        IPSQty = (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * Pcs) + (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value)) + (Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value));

                        // WRB companies add the moment fee instead of the tax amount before
                        // dividing, and cCostOth is added per unit after the division. For
                        // example, 900 plus a 36 fee over 28 units gives about 33.43 plus
                        // cCostOth.
                        if (GeneralClass.CompType == "WRB")
                            Cost = ((Cost + Convert.ToDecimal(dgv1.Rows[i].Cells["DcMomentFee"].Value)) / IPSQty) + cCostOth;
                        else
                            Cost = ((Cost + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value)) / IPSQty) + cCostOth;
                    }
                    else
                    {
                        // Without a second unit, the count is simply quantity plus free, with no
                        // box conversion.
                        IPSQty = (Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value)) + (Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value));
                        // The tax amount enters the cost only when cbTaxType is not on its first
                        // entry: 900 plus 45 tax over 10 units gives 94.5 plus cCostOth.
                        if (cbTaxType.SelectedIndex != 0)
                            Cost = ((Cost + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value)) / IPSQty) + cCostOth;
                        else
                            Cost = (Cost / IPSQty) + cCostOth;
                    }

                    // Serial and ItemFound are both written as 0 on every detail row inserted
                    // here.
                    int Serial = 0;
                    // Any index other than 0 takes the issue path; the chosen AcTranType is later
                    // written twice into each ledger row.
                    if (cbPurcType.SelectedIndex != 0)
                    {
                        AcTranType = "Replacement (Issue)";

                        // Flags the stored detail rows for the same product, batch, order number,
                        // company and year as sent to the dealer. Because it runs before this
                        // line's insert, the row added below is not affected by it.
                        SQL = " Update tReplReceiveDetail Set RprSentToDealer=1 Where RprPrdCode=? and  RprBatch=? and RprInwardNo=?  and CompId=? and FnYrCode=? ";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                        cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim());
                        cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim());
                        cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // The receive path only sets the transaction label and updates no existing
                        // rows.
                        AcTranType = "RepCust(Receive)";
                    }

                    int ItemFound = 0;
                    // No column list is given, so the 37 values below must follow the table's
                    // column order exactly. Reordering these AddWithValue calls, or adding a
                    // column to tReplReceiveDetail, shifts every later value into the wrong
                    // column.
                    SQL = " Insert into tReplReceiveDetail values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("?", txtInwardNo.Text.Trim());
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim());
                    // DcSr, the same cell the row filter checks, is passed through without
                    // conversion.
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcSr"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("?", Mfg);
                    cmd.Parameters.AddWithValue("?", Exp);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcQuantity"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcFree"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcDisc"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcMRP"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcRates"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcAmt"].Value);
                    // The code columns receive the looked-up codes, not the grid's display text,
                    // and an empty string stands in where no lookup ran.
                    cmd.Parameters.AddWithValue("?", CodeExcise);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                    cmd.Parameters.AddWithValue("?", CodeTax);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcRemarks1"].Value.ToString());
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcRemarks2"].Value.ToString());
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcTaxOnAmt"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcExcOnAmt"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcBL"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcLPL"].Value);
                    cmd.Parameters.AddWithValue("?", MfgByCode);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcMomentFee"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcTradeRate"].Value);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcVatType"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("?", StrCode);
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcDeal"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcQty2"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcDiscRs"].Value.ToString().Trim());
                    cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                    // IPSQty is stored as the unit total computed above, alongside the raw
                    // quantity, free and second-unit cells.
                    cmd.Parameters.AddWithValue("?", IPSQty);
                    cmd.Parameters.AddWithValue("?", Serial);
                    // DcDateOfSale must convert to DateTime. It is sent as a dash-separated
                    // yyyy-MM-dd string, unlike Mfg and Exp, which use slashes.
                    cmd.Parameters.AddWithValue("?", Convert.ToDateTime(dgv1.Rows[i].Cells["DcDateOfSale"].Value).ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("?", ItemFound);
                    cmd.ExecuteNonQuery();

                    // For BILL companies the tax is added to Cost only after the detail row is
                    // written, so only the ledger rows below carry it. For example, an amount of
                    // 1000 at 5 percent over 10 pieces adds 5 to the unit cost.
                    if (GeneralClass.CompTaxType == "BILL")
                    {
                        // This uses the same cbTaxType condition as the non-second-unit cost
                        // above. txtTaxPer must parse as a decimal, and IPSQty must be nonzero
                        // here as well.
                        if (cbTaxType.SelectedIndex != 0)
                            Cost = Cost + (((Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * Convert.ToDecimal(txtTaxPer.Text)) / 100) / IPSQty);
                    }

                    // Serial tracking applies only when it is enabled for the company and the
                    // line's DcSerNoReq cell reads exactly "True". Every other line posts a single
                    // ledger row carrying IPSQty.
                    if (GeneralClass.SerialNosReqrd == "True" && dgv1.Rows[i].Cells["DcSerNoReq"].Value.ToString().CompareTo("True") == 0)
                    {
                        // On the receive path with serials, exactly one ledger row and one serial
                        // detail row are written for the grid line.
                        if (cbPurcType.SelectedIndex == 0)
                        {
                            // The literals 1, 0, 1 fill the fifth to seventh columns. The
                            // non-serial receive insert puts IPSQty, 0, IPSQty in those places,
                            // and the issue inserts use 0, 1, 1 and 0, IPSQty, IPSQty. The 17
                            // placeholders fill the other columns of the 20 in order.
                            SQL = " Insert into tProductLedger values ( ?, ?, ?, ?," + 1 + "," + 0 + "," + 1 + ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", txtInwardNo.Text.Trim());
                            cmd.Parameters.AddWithValue("?", DateInward);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", Mfg);
                            cmd.Parameters.AddWithValue("?", Exp);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcRates"].Value);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcTradeRate"].Value);
                            cmd.Parameters.AddWithValue("?", Cost);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcMRP"].Value);
                            cmd.Parameters.AddWithValue("?", CodeParty);
                            cmd.Parameters.AddWithValue("?", AcTranType);
                            cmd.Parameters.AddWithValue("?", AcTranType);
                            cmd.Parameters.AddWithValue("?", StrCode);
                            cmd.Parameters.AddWithValue("?", MfgByCode);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            // Records the grid line against the inward number and uses i + 1, the
                            // one-based grid position, as the third value.
                            SQL = " Insert into tRprSerialDetail Values (?, ?, ?, ?, ?, ?, ? )";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", txtInwardNo.Text);
                            cmd.Parameters.AddWithValue("?", i + 1);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {

                            // The issue path walks every row of dgvSerialNoS and posts one ledger
                            // row and one serial detail row for each match. A grid line with no
                            // matching serial rows therefore writes no ledger row at all.
                            for (int cnt = 0; cnt < dgvSerialNoS.Rows.Count; cnt++)
                            {
                                // A serial row matches on product code in column 3, order number
                                // in column 4 and batch in column 2. The grid values are trimmed
                                // before comparing, but the serial cells are not.
                                if (dgvSerialNoS.Rows[cnt].Cells[3].Value.ToString().CompareTo(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()) == 0 && dgvSerialNoS.Rows[cnt].Cells[4].Value.ToString().CompareTo(dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim()) == 0 && dgvSerialNoS.Rows[cnt].Cells[2].Value.ToString().CompareTo(dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim()) == 0)
                                {
                                    SQL = " Insert into tProductLedger values ( ?, ?, ?, ?," + 0 + "," + 1 + "," + 1 + ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                                    cmd.CommandText = SQL;
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                                    cmd.Parameters.AddWithValue("?", txtInwardNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("?", DateInward);
                                    // The batch is taken from the matched serial row and trimmed;
                                    // it equals the line's trimmed batch, because that is what it
                                    // was matched against.
                                    cmd.Parameters.AddWithValue("?", dgvSerialNoS.Rows[cnt].Cells[2].Value.ToString().Trim());
                                    cmd.Parameters.AddWithValue("?", Mfg);
                                    cmd.Parameters.AddWithValue("?", Exp);
                                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcRates"].Value);
                                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcTradeRate"].Value);
                                    cmd.Parameters.AddWithValue("?", Cost);
                                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcMRP"].Value);
                                    cmd.Parameters.AddWithValue("?", CodeParty);
                                    cmd.Parameters.AddWithValue("?", AcTranType);
                                    cmd.Parameters.AddWithValue("?", AcTranType);
                                    cmd.Parameters.AddWithValue("?", StrCode);
                                    cmd.Parameters.AddWithValue("?", MfgByCode);
                                    cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                                    cmd.ExecuteNonQuery();

                                    SQL = " Insert into tRprSerialDetail Values (?, ?, ?, ?, ?, ?, ? )";
                                    cmd.CommandText = SQL;
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                                    cmd.Parameters.AddWithValue("?", txtInwardNo.Text);
                                    // Column 0 of the serial grid takes the place of the i + 1
                                    // position used on the receive path.
                                    cmd.Parameters.AddWithValue("?", dgvSerialNoS.Rows[cnt].Cells[0].Value);
                                    cmd.Parameters.AddWithValue("?", dgvSerialNoS.Rows[cnt].Cells[3].Value);
                                    cmd.Parameters.AddWithValue("?", dgvSerialNoS.Rows[cnt].Cells[2].Value);
                                    cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString());
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without serial tracking, each grid line gets exactly one ledger row
                        // holding the full IPSQty.
                        if (cbPurcType.SelectedIndex == 0)
                        {
                            // Receive layout: IPSQty, 0, IPSQty in the fifth to seventh columns.
                            // Five placeholders come before the literal 0, so the 19 parameters
                            // below must keep this order.
                            SQL = " Insert into tProductLedger values ( ?, ?, ?, ?, ?," + 0 + ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", txtInwardNo.Text.Trim());
                            cmd.Parameters.AddWithValue("?", DateInward);
                            cmd.Parameters.AddWithValue("?", IPSQty);
                            cmd.Parameters.AddWithValue("?", IPSQty);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", Mfg);
                            cmd.Parameters.AddWithValue("?", Exp);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcRates"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcTradeRate"].Value);
                            cmd.Parameters.AddWithValue("?", Cost);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcMRP"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", CodeParty);
                            cmd.Parameters.AddWithValue("?", AcTranType);
                            cmd.Parameters.AddWithValue("?", AcTranType);
                            cmd.Parameters.AddWithValue("?", StrCode);
                            cmd.Parameters.AddWithValue("?", MfgByCode);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // Issue layout: 0, IPSQty, IPSQty in the fifth to seventh columns.
                            // Only the position of the literal 0 differs from the receive insert
                            // above, so the parameter list is otherwise identical.
                            SQL = " Insert into tProductLedger values ( ?, ?, ?, ?," + 0 + ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", txtInwardNo.Text.Trim());
                            cmd.Parameters.AddWithValue("?", DateInward);
                            cmd.Parameters.AddWithValue("?", IPSQty);
                            cmd.Parameters.AddWithValue("?", IPSQty);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", Mfg);
                            cmd.Parameters.AddWithValue("?", Exp);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcRates"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcTradeRate"].Value);
                            cmd.Parameters.AddWithValue("?", Cost);
                            cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcMRP"].Value.ToString().Trim());
                            cmd.Parameters.AddWithValue("?", CodeParty);
                            cmd.Parameters.AddWithValue("?", AcTranType);
                            cmd.Parameters.AddWithValue("?", AcTranType);
                            cmd.Parameters.AddWithValue("?", StrCode);
                            cmd.Parameters.AddWithValue("?", MfgByCode);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                        }
                    }
                }
            }
        }
    }
}
