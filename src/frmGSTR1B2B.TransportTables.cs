/*
 * Builds the GSTR-1 invoice tables for transport companies over the date range picked on the form.
 * Each query aliases its columns to one shared set of names (Party, GSTNo, SalInvoiceDate, POS,
 * and so on), so rows from different source tables can be merged into the same DataTable.
 * Registered parties (non-empty GSTNo) go to dtB2B. Unregistered parties are split at a grand
 * total of 250000 into dtB2CLarge and dtB2CSmall. For Logistics companies, loader sales are then
 * queried the same three ways and appended to each table.
 */
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmGSTR1B2B : Form, ICommon
    {
        /// <summary>
        /// Fills the shared dtB2B, dtB2CLarge and dtB2CSmall fields, overwriting whatever they held
        /// before. Logistics companies also fill the three *Other fields. The date range comes from
        /// dtpBillsFrom and dtpBillsTo, and the company and financial year come from GeneralClass.
        /// </summary>
        private void fillDtsForTpt()

        {
            // Only the first entry of cbType is handled here; any other selection leaves the
            // tables as they were.
            if (cbType.SelectedIndex == 0)
            {
                // The left join to mTax keeps sales that have no matching tax code, so TaxPer can
                // be NULL and is turned into 0 by the CASE. SalTaxAmount is taken from the grand
                // total in this query.
                if (GeneralClass.CompSubType == "Logistics")
                {
                    // POS pads the state number to two digits: SttNo 7 with State "X" becomes
                    // "07-X", while 27 becomes "27-X". Dates are sent as yyyy-MM-dd text, and
                    // BETWEEN includes both the from and to days.
                    SQL = " Select Party, GSTNo, SalbInvoiceDate as SalInvoiceDate, SalbInvoiceNo as SalInvoiceNo, "
                              + " SalbGrandTotal as AmtPlusTax,  SalbTaxType as SalTaxType,  "
                              + " SalbGrandTotal as SalTaxAmount, CASE WHEN TaxPer IS NULL Then 0 ELSE  TaxPer End  as TaxPer, SalbTaxAmt as SalTaxTax,  "
                              + " CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State  else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, "
                              + " SalbGrandTotal as SalGrandTotal from tptSale  "
                              + " Join mLedger on tptSale.SalbLdgCode=mLedger.LdgCode "
                              + " Join mState on mLedger.SttCode=mState.SttCode "
                              + " Left Join mTax on tptSale.SalbTaxCode=mTax.TaxCode  "
                              + " Where GSTNo !='' and tptSale.CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  "
                              + " and SalbInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Order By SalbInvoiceNo ";

                }
                else if (GeneralClass.CompSubType == "ReceiptOnly")
                {
                    // Money receipts act as the B2B invoices here: the date and GR number fill the
                    // invoice columns, and freight fills SalTaxAmount. The inner join to mTax
                    // drops any receipt whose tax code has no mTax row, and results are ordered by
                    // date and then GR number.
                    SQL = " Select Party, GSTNo, MrcDate as SalInvoiceDate, MrcGRNo as SalInvoiceNo, "
                            + " MrcGrandTotal as AmtPlusTax, MrcTaxType as SalTaxType,  MrcFreight as SalTaxAmount,  TaxPer, MrcTaxAmt as SalTaxTax, "
                            + " CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State   else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, "
                            + " MrcGrandTotal as SalGrandTotal from tptMoneyReceipt  "
                            + " Join mLedger on tptMoneyReceipt.LdgCode=mLedger.LdgCode "
                            + " Join mState on mLedger.SttCode=mState.SttCode  "
                            + " Join mTax on tptMoneyReceipt.MrcTaxCode=mTax.TaxCode  "
                            + " Where GSTNo !='' and tptMoneyReceipt.CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  "
                            + " and MrcDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Order By MrcDate,  MrcGRNo ";
                }

                // Holds registered-party invoices; the Logistics branch below appends loader rows
                // to this table.
                dtB2B = GeneralClass.SelectionQuery(SQL);

                // Unregistered sales (empty GSTNo) above 250000 are read from tptSale whatever the
                // sub-type. The > here and the <= in the next query split the rows without
                // overlap: a total of exactly 250000 goes to the small table, and 250000.01 goes
                // to the large one.
                SQL = " Select Party, GSTNo, SalbInvoiceDate as SalInvoiceDate, SalbInvoiceNo as SalInvoiceNo, "
                          + " SalbGrandTotal as AmtPlusTax,  SalbTaxType as SalTaxType,  "
                          + " SalbGrandTotal as SalTaxAmount, CASE WHEN TaxPer IS NULL Then 0 ELSE  TaxPer End  as TaxPer, SalbTaxAmt as SalTaxTax,  "
                          + " CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State  else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, "
                          + " SalbGrandTotal as SalGrandTotal from tptSale  "
                          + " Join mLedger on tptSale.SalbLdgCode=mLedger.LdgCode "
                          + " Join mState on mLedger.SttCode=mState.SttCode "
                          + " Left Join mTax on tptSale.SalbTaxCode=mTax.TaxCode  "
                          + " Where GSTNo ='' and tptSale.CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  "
                          + " and SalbInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and SalbGrandTotal > 250000  Order By SalbInvoiceNo ";

                // Large B2C rows; the Logistics branch may append loader rows to this table later.
                dtB2CLarge = GeneralClass.SelectionQuery(SQL);

                SQL = " Select Party, GSTNo, SalbInvoiceDate as SalInvoiceDate, SalbInvoiceNo as SalInvoiceNo, "
                       + " SalbGrandTotal as AmtPlusTax,  SalbTaxType as SalTaxType,  "
                       + " SalbGrandTotal as SalTaxAmount, CASE WHEN TaxPer IS NULL Then 0 ELSE  TaxPer End  as TaxPer, SalbTaxAmt as SalTaxTax,  "
                       + " CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State  else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, "
                       + " SalbGrandTotal as SalGrandTotal from tptSale  "
                       + " Join mLedger on tptSale.SalbLdgCode=mLedger.LdgCode "
                       + " Join mState on mLedger.SttCode=mState.SttCode "
                       + " Left Join mTax on tptSale.SalbTaxCode=mTax.TaxCode  "
                       + " Where GSTNo ='' and tptSale.CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  "
                       + " and SalbInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and SalbGrandTotal <= 250000  Order By SalbInvoiceNo ";

                // Small B2C rows, covering every unregistered sale with a grand total of 250000 or
                // less.
                dtB2CSmall = GeneralClass.SelectionQuery(SQL);

                // Loader sales count only for Logistics companies and are appended to the three
                // tables filled above.
                if (GeneralClass.CompSubType == "Logistics")
                {

                    // convert with style 120 returns the date as 'yyyy-mm-dd' text. SalTaxAmount
                    // comes from tpSalTotalAmount instead of the grand total. TaxPer has no NULL
                    // substitute here because the join to mTax is an inner join.
                    SQL = " Select Party, GSTNo, convert(varchar(10), tpSalInvoiceDate, 120)  as SalInvoiceDate, tpSalInvoiceNo as SalInvoiceNo, "
                  + " tpSalGrandTotal as AmtPlusTax,  tpSalTaxType as SalTaxType,  "
                  + " tpSalTotalAmount as SalTaxAmount, TaxPer, tpSalTaxAmt as SalTaxTax,   "
                  + " CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State  else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, "
                  + " tpSalGrandTotal as SalGrandTotal from tptSaleLoader  "
                  + " Join mLedger on tptSaleLoader.tpSalLdgCode=mLedger.LdgCode Join mTax on tptSaleLoader.tpSalTaxCode=mTax.TaxCode  "
                  + " Join mState on mLedger.SttCode=mState.SttCode  "
                  + " Where tptSaleLoader.CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' and GSTNo !=''  "
                  + " and   tpSalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Order By tpSalInvoiceNo ";

                    dtB2BOther = GeneralClass.SelectionQuery(SQL);

                    // Merge lines up columns by name, which is why the loader query uses the same
                    // aliases as the tptSale query.
                    dtB2B.Merge(dtB2BOther);

                    // Uses the same split at 250000 as the tptSale large query, applied to
                    // tpSalGrandTotal.
                    SQL = " Select Party, GSTNo, convert(varchar(10), tpSalInvoiceDate, 120) as SalInvoiceDate, tpSalInvoiceNo as SalInvoiceNo, "
                     + " tpSalGrandTotal as AmtPlusTax,  tpSalTaxType as SalTaxType,  "
                     + " tpSalTotalAmount as SalTaxAmount, TaxPer, tpSalTaxAmt as SalTaxTax,   "
                     + " CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State  else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, "
                     + " tpSalGrandTotal as SalGrandTotal from tptSaleLoader  "
                     + " Join mLedger on tptSaleLoader.tpSalLdgCode=mLedger.LdgCode Join mTax on tptSaleLoader.tpSalTaxCode=mTax.TaxCode  "
                     + " Join mState on mLedger.SttCode=mState.SttCode  "
                     + " Where tptSaleLoader.CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' and GSTNo =''  "
                     + " and   tpSalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tpSalGrandTotal > 250000 Order By tpSalInvoiceNo ";

                    dtB2CLargeOther = GeneralClass.SelectionQuery(SQL);

                    // Appends the large unregistered loader sales to the large B2C table.
                    dtB2CLarge.Merge(dtB2CLargeOther);

                    // Picks up the remaining unregistered loader sales, with totals up to and
                    // including 250000.
                    SQL = " Select Party, GSTNo, convert(varchar(10), tpSalInvoiceDate, 120) as SalInvoiceDate, tpSalInvoiceNo as SalInvoiceNo, "
                    + " tpSalGrandTotal as AmtPlusTax,  tpSalTaxType as SalTaxType,  "
                    + " tpSalTotalAmount as SalTaxAmount, TaxPer, tpSalTaxAmt as SalTaxTax,   "
                    + " CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State  else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, "
                    + " tpSalGrandTotal as SalGrandTotal from tptSaleLoader  "
                    + " Join mLedger on tptSaleLoader.tpSalLdgCode=mLedger.LdgCode Join mTax on tptSaleLoader.tpSalTaxCode=mTax.TaxCode  "
                    + " Join mState on mLedger.SttCode=mState.SttCode  "
                    + " Where tptSaleLoader.CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' and GSTNo =''  "
                    + " and   tpSalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tpSalGrandTotal <= 250000 Order By tpSalInvoiceNo ";
                    dtB2CSmallOther = GeneralClass.SelectionQuery(SQL);
                    // Appends the small unregistered loader sales to the small B2C table.
                    dtB2CSmall.Merge(dtB2CSmallOther);
                }
            }

        }

        /// <summary>
        /// Pressing Enter in the from-date picker moves focus to the to-date picker; every other
        /// key is left to the control.
        /// </summary>
        private void dtpBillsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) dtpBillsTo.Focus();
        }
    }
}
