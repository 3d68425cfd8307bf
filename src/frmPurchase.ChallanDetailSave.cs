/*
 * Saves the line items of a purchase challan, and its BL/LPL totals and government duty, inside
 * the transaction OlTrSave. SavePurChallanDetail goes through each filled grid row in turn. It
 * resolves tax, excise, manufacturer and store codes and turns month/year text into dates. It then
 * writes the challan detail and product ledger rows, refreshes product rates and reduces any
 * linked purchase order quantity. SavePurchaseDetailBLLPL writes the BL/LPL totals and a duty
 * entry in the party ledger. Every statement goes through ExecPurchaseSql, which reads the shared
 * SQL field, so SQL must be set just before each call.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        private void SavePurChallanDetail()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // Every command built here joins OlTrSave, so these writes commit or roll back
            // together with the rest of that transaction.
            cmd.Transaction = OlTrSave;

            decimal GByTot, One_Amt;
            
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Rows with no DcSr value are skipped entirely, so they get no detail, ledger,
                // rate or order update.
                if (dgv1.Rows[i].Cells["DcSr"].Value != null)
                {
                    // These fields are reset for each row so codes from the previous row do not
                    // carry over. Mfg and Exp must be empty here because the date tests below
                    // compare the cell against them.
                    CodeExcise = "";
                    CodeTax = "";
                    Mfg = "";
                    Exp = "";
                    MfgByCode = "";
                    StrCode = "";

                    // Under PROD, the tax code comes from the first master row whose
                    // Frmrange..Torange range, bounds included, contains DcTaxOnAmt. With ranges
                    // 0-5 and 5-18, an amount of 5 matches the first row. An amount outside every
                    // range makes First throw.
                    if (GeneralClass.CompTaxType == "PROD")
                    {

                        this.CodeTax = (from d in this.dtTaxMasters.AsEnumerable()
                                        where ((double)Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxOnAmt"].Value) >= (double)d.Field<decimal>("Frmrange") && (double)Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxOnAmt"].Value) <= (double)d.Field<decimal>("Torange"))
                                        select d).First<DataRow>()["TaxCode"].ToString();

                        // Under GST no excise code is looked up, so CodeExcise stays empty.
                        if (GeneralClass.TaxPattern != "GST")
                        {
                            this.CodeExcise = (from d in this.dtExcMasters.AsEnumerable()
                                               where ((double)Convert.ToDecimal(dgv1.Rows[i].Cells["DcExcOnAmt"].Value) >= (double)d.Field<decimal>("FrmRange") && (double)Convert.ToDecimal(dgv1.Rows[i].Cells["DcExcOnAmt"].Value) <= (double)d.Field<decimal>("ToRange"))
                                               select d).First<DataRow>()["ExcCode"].ToString();
                        }

                    }

                    // Since Mfg is empty at this point, an empty DcMfg cell gets the placeholder
                    // date 1900/01/01.
                    if (dgv1.Rows[i].Cells["DcMfg"].Value.ToString().CompareTo(Mfg) == 0)
                    {
                        Mfg = "1900/01/01";
                    }
                    else
                    {
                        // A seven-character value is read as MM/YYYY, so "07/2023" becomes
                        // "2023/07/1". Any other value is read as M/YYYY, so "7/2023" becomes
                        // "2023/7/1". A value shorter than six characters makes Substring throw.
                        if (dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Length == 7)
                        {
                            Mfg = dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(3, 4) + "/" +
                                (dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(0, 2)) + "/" + "1";
                        }
                        else
                        {
                            Mfg = dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(2, 4) + "/" +
                                (dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(0, 1)) + "/" + "1";
                        }
                     }

                    // Expiry follows the same rules but uses day 28. An empty cell gives
                    // 1900/01/28, and "07/2023" gives "2023/07/28".
                    if (dgv1.Rows[i].Cells["DcExp"].Value.ToString().CompareTo(Exp) == 0)
                    {
                        Exp = "1900/01/28";
                    }
                    else
                    {

                        if (dgv1.Rows[i].Cells["DcExp"].Value.ToString().Length == 7)
                        {
                            Exp = dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(3, 4) + "/" +
                                (dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(0, 2)) + "/" + "28";
                        }
                        else
                        {
                            Exp = dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(2, 4) + "/" +
                               (dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(0, 1)) + "/" + "28";
                        }
                        
                    }


                    // A blank DcMfgBy leaves MfgByCode empty, and the same holds for StrCode
                    // below. A code that is not in the master makes First throw.
                    if(dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString().Trim() != "")
                     this.MfgByCode = (from d in this.dtCompanyMfg.AsEnumerable()
                                                       where d["ComMfgCode"].ToString() == dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString().Trim()
                                                       select d).First<DataRow>()["ComMfgCode"].ToString();

                    if(dgv1.Rows[i].Cells["DcStore"].Value.ToString().Trim() != "")
                        StrCode = (from d in this.dtStores.AsEnumerable()
                                   where d["StorCode"].ToString() == dgv1.Rows[i].Cells["DcStore"].Value.ToString().Trim()
                                   select d).First<DataRow>()["StorCode"].ToString();

                    // The insert has no column list, so the 33 values fill the table's columns in
                    // their defined order. The arguments below must stay in exactly that order.
                    SQL = " Insert into tPurChallanDetail values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    ExecPurchaseSql(cmd, GeneralClass.CompID, txtInwardNo.Text.Trim(), dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcSr"].Value, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim(),
                        Mfg, Exp, dgv1.Rows[i].Cells["DcQuantity"].Value,
                        dgv1.Rows[i].Cells["DcFree"].Value, dgv1.Rows[i].Cells["DcDisc"].Value, dgv1.Rows[i].Cells["DcMRP"].Value,
                        dgv1.Rows[i].Cells["DcRates"].Value, dgv1.Rows[i].Cells["DcAmt"].Value, CodeExcise,
                        dgv1.Rows[i].Cells["DcExciseAmt"].Value, CodeTax, dgv1.Rows[i].Cells["DcTaxAmt"].Value, dgv1.Rows[i].Cells["DcRemarks1"].Value.ToString(),
                        dgv1.Rows[i].Cells["DcRemarks2"].Value.ToString(), dgv1.Rows[i].Cells["DcTaxOnAmt"].Value, dgv1.Rows[i].Cells["DcExcOnAmt"].Value,
                        dgv1.Rows[i].Cells["DcBL"].Value, dgv1.Rows[i].Cells["DcLPL"].Value, MfgByCode,
                        dgv1.Rows[i].Cells["DcMomentFee"].Value, dgv1.Rows[i].Cells["DcTradeRate"].Value,
                        dgv1.Rows[i].Cells["DcVatType"].Value.ToString().Trim(), StrCode, dgv1.Rows[i].Cells["DcDeal"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcQty2"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcDiscRs"].Value.ToString().Trim(), GeneralClass.FnYrCode);



                    AcTranType = "Pur Challan";
                    // QtyBox is the number of units per box, taken from the product master. A
                    // product code missing from dtProdMast makes First throw, even when the second
                    // unit is not used.
                    decimal QtyBox = Convert.ToDecimal((from d in this.dtProdMast.AsEnumerable()
                                                        where d["PrdCode"].ToString() == dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()
                                                        select d["QtyBox"]).First());

                    GByTot = new decimal(0);

                    // One_Amt starts as the row amount less the header discount percentage. For
                    // example, DcAmt 1000 with a discount of 10 gives 900.
                    One_Amt = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                    One_Amt = One_Amt - ((One_Amt * Convert.ToDecimal(txtDiscountPer.Text))/100);
                    // With a second unit, the unit count is boxes times QtyBox plus loose units
                    // plus free units. For example, 2 boxes of 12, plus 3 loose and 1 free, gives
                    // 28. Adding tax 50 and cCostOth 0.5 gives (900+50)/28+0.5 ≈ 34.43 per unit. A
                    // unit count of zero makes the decimal division throw.
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        GByTot = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * QtyBox
                            + Convert.ToDecimal(dgv1.Rows[i].Cells["DcQty2"].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value); 
                        
                        // For WRB the per-unit cost takes in DcMomentFee in place of the row's tax
                        // amount.
                        if (GeneralClass.CompType == "WRB")
                            One_Amt = (One_Amt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcMomentFee"].Value)) / GByTot + cCostOth;
                        else
                            One_Amt = (One_Amt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value)) / GByTot + cCostOth;
                    }
                    else
                    {
                        // Without a second unit, the count is quantity plus free. Tax is spread
                        // into the cost only when cbTaxType is not at index 0.
                        GByTot = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) +
                        Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);
                        if (cbTaxType.SelectedIndex != 0)
                            One_Amt = (One_Amt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value)) / GByTot + cCostOth;
                        else
                            One_Amt = One_Amt / GByTot + cCostOth;
                    }

                    // Under BILL, a share of the header tax percentage is added per unit. This
                    // share is worked out on the undiscounted DcAmt, so 1000 at 5% over 28 units
                    // adds about 1.79.
                    if (GeneralClass.CompTaxType == "BILL")
                    {
                        if (cbTaxType.SelectedIndex != 0)
                            One_Amt = One_Amt + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) * Convert.ToDecimal(txtTaxPer.Text) / 100 / GByTot;
                    }
                    

                    // For serial-numbered products, one ledger row is written per serial in
                    // dgvSerialNoS whose column 3 equals the product code. Its fixed quantity
                    // values of 1 stand in for GByTot, and the serial from column 2 takes the
                    // place of the batch.
                    if (GeneralClass.SerialNosReqrd == "True" && dgv1.Rows[i].Cells["DcSerNoReq"].Value.ToString().CompareTo("True") == 0)
                    {

                        for (int x = 0; x < dgvSerialNoS.Rows.Count; x++)
                        {
                            if (dgvSerialNoS.Rows[x].Cells[3].Value.ToString().CompareTo(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()) == 0)
                            {
                                SQL = " Insert into tProductLedger values (?,?,?,?,1,0,1,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                ExecPurchaseSql(cmd, GeneralClass.CompID, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                                    txtInwardNo.Text.Trim(), DateInward,
                                    dgvSerialNoS.Rows[x].Cells[2].Value.ToString().Trim(), Mfg, Exp, dgv1.Rows[i].Cells["DcRates"].Value,
                                    dgv1.Rows[i].Cells["DcTradeRate"].Value, One_Amt, dgv1.Rows[i].Cells["DcMRP"].Value, CodeParty, AcTranType, AcTranType,
                                    StrCode, MfgByCode, GeneralClass.FnYrCode);

                                // Each matching serial is also recorded against the inward number,
                                // together with the value in its column 0.
                                SQL = " Insert into tPurSerialDetail Values (?,?,?,?,?,? )";
                                ExecPurchaseSql(cmd, GeneralClass.CompID, txtInwardNo.Text, dgvSerialNoS.Rows[x].Cells[0].Value,
                                    dgvSerialNoS.Rows[x].Cells[3].Value, dgvSerialNoS.Rows[x].Cells[2].Value, GeneralClass.FnYrCode);
                            }


                        }
                    }
                    else
                    {
                        // Without serials, GByTot fills the two quantity positions that the serial
                        // branch sets to 1, and the batch fills the position the serial takes
                        // there.
                        SQL = " Insert into tProductLedger values (?,?,?,?,?,0,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        ExecPurchaseSql(cmd, GeneralClass.CompID, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                            txtInwardNo.Text.Trim(), DateInward, GByTot,
                            GByTot, dgv1.Rows[i].Cells["DcBatch"].Value.ToString().Trim(), Mfg, Exp, dgv1.Rows[i].Cells["DcRates"].Value.ToString().Trim(),
                            dgv1.Rows[i].Cells["DcTradeRate"].Value, One_Amt, dgv1.Rows[i].Cells["DcMRP"].Value.ToString().Trim(), CodeParty, AcTranType, AcTranType,
                            StrCode, MfgByCode, GeneralClass.FnYrCode);
                    }

                    // Purchase rate and cost are refreshed only when DcRates is positive. A zero
                    // rate, such as a row of free goods, leaves the stored rates unchanged.
                    if (Convert.ToSingle(dgv1.Rows[i].Cells["DcRates"].Value) > 0)
                    {
                        SQL = " Update mProduct set PurcRate= ?, cost=?  where  PrdCode=? ";
                        ExecPurchaseSql(cmd, dgv1.Rows[i].Cells["DcRates"].Value, One_Amt,
                           dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim());

                        // This is an update only, so a product with no mProductLastRate row for
                        // the current FnYrCode stays without one.
                        SQL = " Update mProductLastRate Set PrdPurRate=?, PrdCost=?,  PrdSaleRate =?  Where PrdCode=? and FnYrCode=? ";
                        ExecPurchaseSql(cmd, dgv1.Rows[i].Cells["DcRates"].Value, One_Amt,
                            dgv1.Rows[i].Cells["DcTradeRate"].Value, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), GeneralClass.FnYrCode);


                    }


                    string a1 = "NA";

                    // DcOrderNo "NA" marks a row with no purchase order. For any other order
                    // number, the received quantity plus free goods is subtracted from PoPQty for
                    // that product on that order.
                    if (dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().CompareTo(a1.ToString()) != 0)
                    {
                        decimal QTY = Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) +
                            Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);

                        SQL = " Update tPurOrderDetail set PoPQty=PoPQTY-? Where PoPrdCode=? and  PoOrderNo=?  ";
                        ExecPurchaseSql(cmd, QTY, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                            dgv1.Rows[i].Cells["DcOrderNo"].Value.ToString().Trim());
                    }


                }
            }
        }
        /// <summary>
        /// Writes the BL and LPL totals for the inward as text from the form. It then posts the sum
        /// of GovtDutyBL and GovtDutyLPL to the party ledger as a government duty entry.
        /// </summary>
        private void SavePurchaseDetailBLLPL()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
           
            SQL = " Insert into tPurchaseDetailBLLPL values (?,?,?,?,?,?)";
            ExecPurchaseSql(cmd, GeneralClass.CompID, txtInwardNo.Text.Trim(), DateInward, txtTotalBL.Text,
                txtTotalLPL.Text, GeneralClass.FnYrCode);

            AcTranType = "Govt Duty on Purchase";
            decimal GByTot = GovtDutyBL + GovtDutyLPL;
            string PartyAcCode = "";
            try
            {
                // If no ledger has Party equal to "GOVERNMENT DUTY", First throws, the catch
                // swallows the error and PartyAcCode stays empty. The party ledger insert below
                // still runs with that empty code.
                PartyAcCode = (from r in this.dtLedgers.AsEnumerable()
                               where r["Party"].ToString() == ("GOVERNMENT DUTY")
                               select r).Select<DataRow, string>((Func<DataRow, string>)(d => d["LdgCode"].ToString())).First<string>();
            }
            catch (Exception)
            {
            }
            // There are nine placeholders plus three literal zeros. The inward number fills two
            // positions, and the invoice number goes before them.
            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
            ExecPurchaseSql(cmd, GeneralClass.CompID, AcTranType, PartyAcCode,
                    txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(),
                    DateInward, GByTot, GeneralClass.FnYrCode);
        }

        /// <summary>
        /// OLE DB matches "?" placeholders by position, so the parameter names are ignored and
        /// values must be passed in placeholder order. Clearing first keeps parameters from the
        /// previous statement off the shared command. Null values are sent as DBNull.Value, and
        /// each parameter type is inferred from its value's runtime type.
        /// </summary>
        private void ExecPurchaseSql(OleDbCommand cmd, params object[] values)
        {
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

    }
}
