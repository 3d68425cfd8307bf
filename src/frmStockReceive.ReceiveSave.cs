/*
 * Writes one stock receipt into the database inside the transaction OlTrSave, which neither method
 * here commits or rolls back. SaveStRecAndDetail inserts a detail row and a product-ledger row for
 * each filled grid line, then the receipt header. SaveTaxExc records the tax and excise
 * breakdowns. Each method builds one OleDbCommand on GeneralClass.con and reuses it, with
 * SetParameters refilling its positional parameters before every insert, so argument order must
 * match the table's column order. Names shown in grids and combo boxes become codes through
 * lookups on the in-memory tables, and a name with no match makes First() throw midway through the
 * save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmStockReceive : Form, ICommon
    {
        
        /// <summary>
        /// Walks every row of dgv1 and inserts its detail and ledger rows, then the header. The
        /// shared fields CodeTax, CodeExcise, MfgDate, ExpDate, StrCode and MfgByCode are
        /// overwritten on each row and left holding the last row's values.
        /// </summary>
        private void SaveStRecAndDetail()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // A row is skipped when its serial cell is null or blank, or its product code is
                // blank.
                if (dgv1.Rows[i].Cells["DcSr"].Value != null && (dgv1.Rows[i].Cells["DcSr"].Value.ToString() != "") && dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString() != "")
                {
                    // These fields are cleared before each row so codes from the previous row
                    // never carry over. Clearing MfgDate and ExpDate also makes the next
                    // comparisons test for an empty cell, which is then stored as a placeholder
                    // date.
                    CodeExcise = ""; CodeTax = ""; MfgDate = ""; ExpDate = ""; MfgByCode = "";

                    // In PROD mode, the tax code is the master row named in the line's tax cell.
                    // First() throws if no such row exists, which aborts the save inside the
                    // transaction.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeTax = (from d in dtTaxMasters.AsEnumerable()
                                   where d["TaxName"].ToString() == dgv1.Rows[i].Cells["DcTax"].Value.ToString()
                                   select d["TaxCode"].ToString()).First();

                        if (GeneralClass.TaxPattern != "GST")
                        {
                            CodeExcise = (from d in dtExcMasters.AsEnumerable()
                                          where d["ExciseName"].ToString() == dgv1.Rows[i].Cells["DcExcise"].Value.ToString()
                                          select d["ExcCode"].ToString()).First();
                        }
                    }

                    //date conversions
                    //mfg,exp date logic

                    if (dgv1.Rows[i].Cells["DcMfg"].Value.ToString().CompareTo(MfgDate) == 0)
                        MfgDate = "1900/01/01";
                    else
                    {
                        // A 7-character month/year such as 03/2024 gives Substring(3,4)=2024 and
                        // Substring(0,2)=03, producing 2024-03-1. Any other length is read as a
                        // one-digit month, so 3/2024 gives 2024-0 + 3 + -1, which is 2024-03-1.
                        // The day is always the 1st.
                        if (dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Length == 7)
                            MfgDate = dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(3, 4) + "-" + dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(0, 2) + "-" + 1;
                        else
                            MfgDate = dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(2, 4) + "-0" + dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Substring(0, 1) + "-" + 1;
                    }

                    if (dgv1.Rows[i].Cells["DcExp"].Value.ToString().CompareTo(ExpDate) == 0)
                        ExpDate = "1900/01/28";
                    else
                    {
                        // Expiry uses the same parsing as manufacture date, but with day 28.
                        if (dgv1.Rows[i].Cells["DcExp"].Value.ToString().Length == 7)
                            ExpDate = dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(3, 4) + "-" + dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(0, 2) + "-" + 28;
                        else
                            ExpDate = dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(2, 4) + "-0" + dgv1.Rows[i].Cells["DcExp"].Value.ToString().Substring(0, 1) + "-" + 28;
                    }

                    // Every line is stored against the store whose name is GODOWN. This lookup is
                    // repeated for each row and throws if dtStores has no such store.
                    StrCode = (from d in dtStores.AsEnumerable()
                               where d["StorName"].ToString() == "GODOWN"

                               select d["StorCode"].ToString()).First();

                    if (dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString().Trim() != "")
                    {
                        // A non-blank manufacturer name is mapped to its code. A blank name leaves
                        // MfgByCode empty.
                        MfgByCode = (from d in dtCompanyMfg.AsEnumerable()
                                     where (d["ComMfgName"].ToString() == dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString().Trim())

                                     select d["ComMfgCode"]).First().ToString();
                    }

                    // There are 24 placeholders for the 24 values below. The line number is the
                    // grid index plus 1, so skipped rows leave gaps in the numbering.
                    SQL = " Insert into tStockReceiveDetail values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    SetParameters(cmd, GeneralClass.CompID, txtStRecNo.Text.Trim(), (i + 1),
                                dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(), MfgDate,
                                ExpDate, dgv1.Rows[i].Cells["DcQuantity"].Value, dgv1.Rows[i].Cells["DcDeal"].Value,
                                dgv1.Rows[i].Cells["DcDisc"].Value, dgv1.Rows[i].Cells["DcMrp"].Value,
                                dgv1.Rows[i].Cells["DcRate"].Value, dgv1.Rows[i].Cells["DcAmount"].Value,
                                CodeExcise, dgv1.Rows[i].Cells["DcExciseAmt"].Value,
                                CodeTax, dgv1.Rows[i].Cells["DcTaxAmt"].Value,
                                dgv1.Rows[i].Cells["DcRemark1"].Value.ToString(), dgv1.Rows[i].Cells["DcRemark2"].Value.ToString(),
                                dgv1.Rows[i].Cells["DcTaxOnAmt"].Value, dgv1.Rows[i].Cells["DcExcOnAmt"].Value, StrCode,
                                MfgByCode, GeneralClass.FnYrCode);

                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();


                    //For Ledger Updation

                    //qty conversion
                    float QtyBox = Convert.ToSingle((from d in dtProducts.AsEnumerable()
                                                     where d["PrdCode"].ToString() == dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()
                                                     select d["QtyBox"]).First());

                    //for ledger
                    AcTranType = "Stock Receive";

                    // The ledger quantity is the quantity plus the deal cell. Cost rate is based
                    // on the quantity alone.
                    float qty = Convert.ToSingle(dgv1.Rows[i].Cells["DcQuantity"].Value) + Convert.ToSingle(dgv1.Rows[i].Cells["DcDeal"].Value);

                    float CCostQty = 0;
                    // Cost rate takes the line amount and removes the bill discount percentage. It
                    // then divides by quantity and adds cCostOth. For example, amount 1000 with 5%
                    // discount gives 950, and over quantity 10 this gives 95 plus cCostOth.
                    float CostRate = Convert.ToSingle((dgv1.Rows[i].Cells["DcAmount"].Value));
                    CostRate = CostRate - ((CostRate * Convert.ToSingle(txtDiscountPer.Text)) / 100);
                    CostRate = CostRate / Convert.ToSingle(dgv1.Rows[i].Cells["DcQuantity"].Value) + cCostOth;

                    // With a second unit in use, quantity and rate are moved to the smaller unit
                    // through the product's QtyBox. For example, qty 12 with QtyBox 10 becomes
                    // 120, and rate 95 becomes 9.5.
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        qty = qty * QtyBox;
                        CostRate = CostRate / QtyBox;
                    }

                    // There are 20 placeholders. The values are passed in table column order,
                    // including qty twice with 0 between them and AcTranType twice.
                    SQL = " Insert into tProductLedger values ( ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    SetParameters(cmd, GeneralClass.CompID, dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(), txtStRecNo.Text.Trim(),
                                   DateStRec, qty, 0, qty, dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(),
                                   MfgDate, ExpDate, dgv1.Rows[i].Cells["DcRate"].Value, CCostQty, CostRate,
                                  dgv1.Rows[i].Cells["DcMrp"].Value, CodeParty,
                                  AcTranType, AcTranType, StrCode, MfgByCode, GeneralClass.FnYrCode);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }


            }

            // The header is inserted only after all detail and ledger rows. It has 32
            // placeholders, and most totals are passed as raw text-box strings for the provider to
            // convert.
            SQL = " Insert into tStockReceive values ( ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            SetParameters(cmd, GeneralClass.CompID, txtSno.Text.Trim(), txtStRecNo.Text.Trim(), DateStRec, txtInvoiceNo.Text.Trim(), DateInvoice,
                    CodeParty, txtChallanNo.Text, DateChallan,
                    CodeTpt, txtWayBill.Text, txtCase.Text,
                    txtWeight.Text, txtLRNo.Text, DateLR,
                    txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text,
                    txtTotalAmount.Text, txtExcise.Text,
                    txtTax.Text, txtFreight.Text,
                    txtOther.Text, txtMisc.Text,
                    txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode, OtherCode, MiscCode, GeneralClass.FnYrCode);

            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Stores tax and excise breakdowns for the receipt number in txtStRecNo. It runs in the
        /// same transaction as the other inserts and reuses the shared CodeTax, CodeExcise and SQL
        /// fields.
        /// </summary>
        private void SaveTaxExc()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            if (GeneralClass.CompTaxType == "PROD")
            {
               
                // RowCount - 1 leaves out the grid's last row. Here the sequence number is the
                // 0-based row index, unlike the 1-based line number in the detail table.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    CodeTax = (from d in dtTaxMasters.AsEnumerable()
                             where d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()
                             select d["TaxCode"].ToString()).First();

                    // Each tax row holds the tax code plus the grid's second and third cells, in
                    // that column order.
                    SQL = " Insert into tTaxStRec values (?, ?, ?, ?, ?, ?, ?)";
                    SetParameters(cmd, GeneralClass.CompID, txtStRecNo.Text.Trim(), i,
                                   CodeTax, dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value,
                                   GeneralClass.FnYrCode);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                
                // Excise rows are written only when the tax pattern is not GST, matching the
                // excise lookup done per line in SaveStRecAndDetail.
                if (GeneralClass.TaxPattern != "GST")
                {
                    // Excise rows are read the same way as tax rows: the last grid row is left out
                    // and i is the sequence number.
                    for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                    {
                        CodeExcise = (from d in dtExcMasters.AsEnumerable()
                                      where d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()
                                      select d["ExcCode"].ToString()).First();
                        
                        SQL = " Insert into tExcStRec values (?, ?, ?, ?, ?, ?, ?) ";
                        SetParameters(cmd, GeneralClass.CompID, txtStRecNo.Text.Trim(), i,
                                             CodeExcise, dgvExciseDetails.Rows[i].Cells[1].Value, dgvExciseDetails.Rows[i].Cells[2].Value,
                                             GeneralClass.FnYrCode);
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                // Outside PROD mode, one tax row and one excise row are written, both with
                // sequence 0. They are based on the whole bill's total amount, with names taken
                // from the combo boxes and compared after trimming. This branch writes excise
                // regardless of TaxPattern.
                int i = 0;
                CodeTax = (from d in dtTaxMasters.AsEnumerable()
                             where d["TaxName"].ToString().Trim() == cbTax.Text.Trim()
                             select d["TaxCode"].ToString()).First();

                SQL = " Insert into tTaxStRec values (?, ?, ?, ?, ?, ?, ?)";
                SetParameters(cmd, GeneralClass.CompID, txtStRecNo.Text.Trim(), i,
                               CodeTax, txtTotalAmount.Text, txtTax.Text,
                               GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // A blank or unknown excise name in cbExcise makes First() throw after the tax row
                // has already been inserted in the transaction.
                CodeExcise = (from d in dtExcMasters.AsEnumerable()
                              where d["ExciseName"].ToString().Trim() == cbExcise.Text.Trim()
                              select d["ExcCode"].ToString()).First();
                SQL = " Insert into tExcStRec values (?, ?, ?, ?, ?, ?, ?)";
                SetParameters(cmd, GeneralClass.CompID, txtStRecNo.Text.Trim(), i,
                                     CodeExcise, txtTotalAmount.Text, txtExcise.Text, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Rebuilds the command's parameter list in the order given. OleDb binds ? placeholders by
        /// position, so the "?" name is ignored.
        /// </summary>
        private static void SetParameters(OleDbCommand cmd, params object[] values)
        {
            // Clearing is needed because the same command object is reused. Without it, parameters
            // from the previous insert would pile up ahead of the new ones.
            cmd.Parameters.Clear();
            // A null value is sent as DBNull.Value, so the provider writes SQL NULL for that
            // column.
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }

        #region Variables
        #endregion
     
    }
}
