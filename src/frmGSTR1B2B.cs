/*
 * Builds the tables behind a tax return report from the date pickers, the company id in
 * GeneralClass, the cbType choice and the checked entries of chlSeries. fillDts writes one SQL
 * string at a time into the shared SQL field and runs it through GeneralClass.SelectionQuery into
 * a DataTable field of the form. cbType index 0 reads sale tables and any other index reads
 * purchase tables, with purchase columns renamed to sale names so both give one layout. Taxed
 * invoices are split by registration number and grand total, and zero-rate rows, HSN totals,
 * returns and note vouchers go to their own tables, some merged together afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmGSTR1B2B : Form, ICommon
    {
        /// <summary>
        /// Rebuilds every report table from the current control values and returns nothing; its
        /// only lasting effect is the fields it assigns. Each query text is stored in SQL and must
        /// be run before the next assignment overwrites it, so moving a SelectionQuery call below a
        /// later SQL assignment would run the wrong statement. Dates are embedded as yyyy-MM-dd
        /// text and the company id as a quoted literal, and BETWEEN makes both ends of the date
        /// range inclusive.
        /// </summary>
        private void fillDts()
        {
            // Collects the checked series as a quoted list for the IN filters. Example: with A and
            // B checked, the loop builds 'A', 'B', plus a trailing space. Dropping the last three
            // characters and then the first quote leaves A', 'B. The IN (' and ') around strSeri
            // in each query restore the outer quotes, giving IN ('A', 'B').
            string strSeri = "";
            // Shared loop counter, used by the series loop and again by the journal HSN row loop.
            int i = 0;

            // Every single quote inside a series name is doubled before the name is wrapped in
            // quotes, so a name X'Y becomes 'X''Y' and stays one literal inside the SQL text.
            for (i = 0; i < chlSeries.Items.Count; i++)
                if (chlSeries.GetItemChecked(i))
                    strSeri += "'" + chlSeries.Items[i].ToString().Replace("'", "''") + "', ";
            // Trimming runs only when at least one series is checked. With none checked, strSeri
            // stays empty and the series filters receive a single empty literal, IN ('').
            if (strSeri != "")
            {
                // Removes the closing quote, comma and space that follow the last item.
                strSeri = strSeri.ToString().Substring(0, strSeri.ToString().Length - 3);
                // Removes the leading quote, because every query already writes its own opening
                // quote just before strSeri.
                strSeri = strSeri.ToString().Substring(1, strSeri.ToString().Length - 1);
            }

            // First group, dtB2B, holds taxed rows (TaxPer not 0) that carry a registration
            // number. For sales, Party and GSTNo take SalCashPName and SalCashTinNo when those are
            // non-empty and fall back to the ledger values otherwise. A row qualifies if either
            // number is non-empty. Sales whose SalSaleType is CANCEL are left out. POS pads SttNo
            // to two digits before the state name: SttNo 7 gives 07-State, and 27 gives 27-State.
            if (cbType.SelectedIndex == 0)
            {
                // The series filter is added only when MultiSeries is anything other than the
                // exact text False. String == is ordinal and case-sensitive, so false, True or an
                // empty value all add the SalSeries IN clause.
                if (GeneralClass.MultiSeries == "False")
                    SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, (SalTaxAmount+SalTaxTax) as AmtPlusTax, SalTaxType, SalTaxAmount, TaxPer, SalTaxTax,  CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, SalGrandTotal,   SalTaxCess as CESS from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo  Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode  WHERE  tSale.SalSaleType != 'CANCEL' and TaxPer!=0 and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "' and (GSTNo!='' or SalCashTinNo!='')  Order by  SalInvoiceNo, TaxPer ";
                else
                    SQL = " Select CASE WHEN SalCashPName='' THEN Party ELSE SalCashPName END AS Party, CASE WHEN SalCashTinNo!='' THEN SalCashTinNo ELSE GSTNo END AS GSTNo, SalInvoiceDate, SalInvoiceNo, (SalTaxAmount+SalTaxTax) as AmtPlusTax, SalTaxType, SalTaxAmount, TaxPer, SalTaxTax,  CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, SalGrandTotal,   SalTaxCess as CESS from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo  Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode  WHERE  tSale.SalSaleType != 'CANCEL' and TaxPer!=0 and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "'  and SalSeries IN ('" + strSeri + "') and (GSTNo!='' or SalCashTinNo!='') Order by  SalInvoiceNo, TaxPer ";
            }

            else
            {
                // Purchase rows are aliased to the sale column names (SalInvoiceNo, SalTaxAmount,
                // SalGrandTotal and so on), so merges and readers see one layout. The date range
                // is tested on PurInwardDate, while the date returned is PurInvoiceDate.
                // Registration is decided by the ledger GSTNo alone. MultiSeriesPurchase controls
                // the PurSeries filter the same way MultiSeries does for sales.
                if (GeneralClass.MultiSeriesPurchase == "False")
                    SQL = " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInvoiceNo as SalInvoiceNo, (PurTaxAmount+PurTaxTax) as AmtPlusTax,   PurTaxType as SalTaxType,  PurTaxAmount as SalTaxAmount, TaxPer, PurTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, PurGrandTotal as SalGrandTotal,  PurTaxCess as CESS from tTaxPur Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo   Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE  GSTNo!='' and  TaxPer!=0   and tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tPurchase.CompId='" + GeneralClass.CompID + "' Order by PurInvoiceNo, TaxPer ";
                else
                    SQL = " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInvoiceNo as SalInvoiceNo, (PurTaxAmount+PurTaxTax) as AmtPlusTax,   PurTaxType as SalTaxType,  PurTaxAmount as SalTaxAmount, TaxPer, PurTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, PurGrandTotal as SalGrandTotal,  PurTaxCess as CESS from tTaxPur Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo   Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE  GSTNo!='' and  TaxPer!=0   and tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tPurchase.CompId='" + GeneralClass.CompID + "' and PurSeries IN ('" + strSeri + "') Order by PurInvoiceNo, TaxPer ";
            }
            
            // An invoice can produce several rows, one for each joined tax line with its rate.
            // Ordering by invoice number and then TaxPer keeps the rates of one invoice next to
            // each other.
            dtB2B = GeneralClass.SelectionQuery(SQL);

            // Second group, dtB2CLarge, holds taxed rows with no registration number and a grand
            // total above 250000. For sales, both GSTNo and SalCashTinNo must be empty. Party here
            // is the ledger Party column, without the SalCashPName override used for dtB2B.
            if (cbType.SelectedIndex == 0)
            {
                // In this branch the series clause again depends only on whether MultiSeries
                // equals False; every other condition is the same in both strings.
                if (GeneralClass.MultiSeries == "False")
                    SQL = " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, (SalTaxAmount+SalTaxTax) as AmtPlusTax, SalTaxType, SalTaxAmount, TaxPer, SalTaxTax,  CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, SalGrandTotal, SalTaxCess as CESS from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo  Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE tSale.SalSaleType != 'CANCEL' and TaxPer!=0 and  SalGrandTotal > 250000 and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "'  and (GSTNo='' and SalCashTinNo='') Order by SalInvoiceNo, TaxPer ";
                else
                    SQL = " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, (SalTaxAmount+SalTaxTax) as AmtPlusTax, SalTaxType, SalTaxAmount, TaxPer, SalTaxTax,  CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, SalGrandTotal, SalTaxCess as CESS from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo  Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE tSale.SalSaleType != 'CANCEL' and TaxPer!=0 and  SalGrandTotal > 250000 and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "' and SalSeries IN ('" + strSeri + "')  and (GSTNo='' and SalCashTinNo='') Order by SalInvoiceNo, TaxPer ";
            }
            
            else
            {
                // The purchase counterpart tests only the ledger GSTNo for emptiness and applies
                // the threshold to PurGrandTotal.
                if (GeneralClass.MultiSeriesPurchase == "False")
                    SQL = " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInvoiceNo as SalInvoiceNo, (PurTaxAmount+PurTaxTax) as AmtPlusTax,  PurTaxType as SalTaxType, PurTaxAmount as SalTaxAmount, TaxPer, PurTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, PurGrandTotal as SalGrandTotal,  PurTaxCess as CESS from tTaxPur Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo  Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE GSTNo='' and TaxPer!=0 and  PurGrandTotal > 250000 and tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tPurchase.CompId='" + GeneralClass.CompID + "' Order by PurInvoiceNo, TaxPer ";
                else
                    SQL = " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInvoiceNo as SalInvoiceNo, (PurTaxAmount+PurTaxTax) as AmtPlusTax,  PurTaxType as SalTaxType, PurTaxAmount as SalTaxAmount, TaxPer, PurTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, PurGrandTotal as SalGrandTotal,  PurTaxCess as CESS from tTaxPur Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo  Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE GSTNo='' and TaxPer!=0 and  PurGrandTotal > 250000 and tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tPurchase.CompId='" + GeneralClass.CompID + "' and PurSeries IN ('" + strSeri + "') Order by PurInvoiceNo, TaxPer ";
            }
            
            // This query uses strictly greater than 250000 and the next uses at most 250000. So an
            // unregistered taxed invoice with a non-null total lands in exactly one of dtB2CLarge
            // and dtB2CSmall. A total of exactly 250000 goes to dtB2CSmall.
            dtB2CLarge = GeneralClass.SelectionQuery(SQL);

            // Third group, dtB2CSmall, holds the same unregistered taxed rows whose grand total is
            // 250000 or less.
            if (cbType.SelectedIndex == 0)
            {
                if (GeneralClass.MultiSeries == "False")
                    SQL = " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, (SalTaxAmount+SalTaxTax) as AmtPlusTax, SalTaxType, SalTaxAmount, TaxPer, SalTaxTax,  CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, SalGrandTotal,  SalTaxCess as CESS from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo  Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode  WHERE  GSTNo='' and TaxPer!=0 and tSale.SalSaleType != 'CANCEL' and   SalGrandTotal <= 250000 and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "' and (GSTNo='' and SalCashTinNo='') Order by SalInvoiceNo, TaxPer ";
                else
                    SQL = " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, (SalTaxAmount+SalTaxTax) as AmtPlusTax, SalTaxType, SalTaxAmount, TaxPer, SalTaxTax,  CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, SalGrandTotal,  SalTaxCess as CESS from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo  Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode  WHERE  TaxPer!=0 and tSale.SalSaleType != 'CANCEL' and   SalGrandTotal <= 250000 and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "'  and SalSeries IN ('" + strSeri + "')  and (GSTNo='' and SalCashTinNo='') Order by SalInvoiceNo, TaxPer ";
            }
            
            else
            {
                // The purchase small-value split mirrors the large-value query, with the
                // comparison reversed to PurGrandTotal <= 250000.
                if (GeneralClass.MultiSeriesPurchase == "False")
                    SQL = " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInvoiceNo as SalInvoiceNo, (PurTaxAmount+PurTaxTax) as AmtPlusTax,  PurTaxType as SalTaxType, PurTaxAmount as SalTaxAmount, TaxPer, PurTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, PurGrandTotal as SalGrandTotal,  PurTaxCess as CESS from tTaxPur Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo  Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE  GSTNo='' and TaxPer!=0 and  PurGrandTotal <= 250000 and tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tPurchase.CompId='" + GeneralClass.CompID + "' Order by PurInvoiceNo, TaxPer ";
                else
                    SQL = " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInvoiceNo as SalInvoiceNo, (PurTaxAmount+PurTaxTax) as AmtPlusTax,  PurTaxType as SalTaxType, PurTaxAmount as SalTaxAmount, TaxPer, PurTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, PurGrandTotal as SalGrandTotal,  PurTaxCess as CESS from tTaxPur Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo  Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE  GSTNo='' and TaxPer!=0 and  PurGrandTotal <= 250000 and tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tPurchase.CompId='" + GeneralClass.CompID + "' and PurSeries IN ('" + strSeri + "') Order by PurInvoiceNo, TaxPer ";
            }
            
            dtB2CSmall = GeneralClass.SelectionQuery(SQL);

            // Fourth group, dtNilRate, holds rows whose TaxPer equals 0, with no registration or
            // grand-total condition, so registered and unregistered invoices appear together. The
            // sale queries still exclude CANCEL; the purchase queries have no such condition.
            if (cbType.SelectedIndex == 0)
            {
                if (GeneralClass.MultiSeries == "False")
                    SQL = " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, (SalTaxAmount+SalTaxTax) as AmtPlusTax, SalTaxType, SalTaxAmount, TaxPer, SalTaxTax,  CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, SalGrandTotal,   SalTaxCess as CESS from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo  Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE tSale.SalSaleType != 'CANCEL' and TaxPer=0  and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "'   Order by SalInvoiceNo, TaxPer ";
                else
                    SQL = " Select Party, GSTNo, SalInvoiceDate, SalInvoiceNo, (SalTaxAmount+SalTaxTax) as AmtPlusTax, SalTaxType, SalTaxAmount, TaxPer, SalTaxTax,  CASE WHEN  SttNo >= 10 THEN Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, SalGrandTotal,   SalTaxCess as CESS from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo  Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE tSale.SalSaleType != 'CANCEL' and TaxPer=0  and   tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tSale.CompId='" + GeneralClass.CompID + "' and SalSeries IN ('" + strSeri + "')   Order by SalInvoiceNo, TaxPer ";
            }
            
            else
            {
                // Purchase zero-rate rows are filtered only on rate, inward date, company and,
                // when enabled, series.
                if (GeneralClass.MultiSeriesPurchase == "False")
                    SQL = " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInvoiceNo as SalInvoiceNo, (PurTaxAmount+PurTaxTax) as AmtPlusTax,  PurTaxType as SalTaxType, PurTaxAmount as SalTaxAmount, TaxPer, PurTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, PurGrandTotal as SalGrandTotal,  PurTaxCess as CESS  from tTaxPur Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo  Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE  TaxPer=0  and  tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tPurchase.CompId='" + GeneralClass.CompID + "'  Order by PurInvoiceNo, TaxPer ";
                else
                    SQL = " Select Party, GSTNo, PurInvoiceDate as SalInvoiceDate, PurInvoiceNo as SalInvoiceNo, (PurTaxAmount+PurTaxTax) as AmtPlusTax,  PurTaxType as SalTaxType, PurTaxAmount as SalTaxAmount, TaxPer, PurTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, PurGrandTotal as SalGrandTotal,  PurTaxCess as CESS  from tTaxPur Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo  Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE  TaxPer=0  and  tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tPurchase.CompId='" + GeneralClass.CompID + "' and PurSeries IN ('" + strSeri + "') Order by PurInvoiceNo, TaxPer ";
            }
            
            dtNilRate = GeneralClass.SelectionQuery(SQL);

            // Fifth group, dtHsnWithSaleDet, holds HSN totals built from line-item detail tables.
            // QtyFree multiplies quantity and free quantity by QtyBox and adds SalQty2. Example:
            // SalQty 2, SalFree 1, QtyBox 12 and SalQty2 3 give 2*12 + 1*12 + 3 = 39. These
            // queries filter on company, invoice date and, when enabled, series.
            if (cbType.SelectedIndex == 0)
            {
                // With HsnTaxWiseDetailReqrd set, rows are grouped by HSN, commodity, tax type,
                // rate and unit, and the result includes a TaxPer column.
                if (GeneralClass.HsnTaxWiseDetailReqrd)
                {
                    if (GeneralClass.MultiSeries == "False")
                        SQL = " Select HsnName, HsnCommodity as Product, UntDescription as Unit, SUM((SalQty*QtyBox)+(SalFree*QtyBox))+ SUM(SalQty2) as QtyFree, SUM(SalAmount) as SalAmount, SUM(SalTaxAmt) as SalTaxAmt, SalTaxType, TaxPer, SUM(SalCessDet) as SalCess from tSaleDetail   Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode  Join mHsn on mProduct.HsnCode=mHsn.HsnCode Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo  Join mTax on tSaleDetail.SalTaxCode=mTax.TaxCode Join mUnit on mProduct.UntCode=mUnit.UntCode Where tSale.CompId='" + GeneralClass.CompID + "' and  tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Group By HsnName, HsnCommodity, SalTaxType, TaxPer, UntDescription ";
                    else
                        SQL = " Select HsnName, HsnCommodity as Product, UntDescription as Unit, SUM((SalQty*QtyBox)+(SalFree*QtyBox))+ SUM(SalQty2) as QtyFree, SUM(SalAmount) as SalAmount, SUM(SalTaxAmt) as SalTaxAmt, SalTaxType, TaxPer, SUM(SalCessDet) as SalCess from tSaleDetail   Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode  Join mHsn on mProduct.HsnCode=mHsn.HsnCode Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo  Join mTax on tSaleDetail.SalTaxCode=mTax.TaxCode Join mUnit on mProduct.UntCode=mUnit.UntCode Where tSale.CompId='" + GeneralClass.CompID + "' and  tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'   and SalSeries IN ('" + strSeri + "')  Group By HsnName, HsnCommodity, SalTaxType, TaxPer, UntDescription ";
                }
                
                else
                {
                    // Without tax-wise detail, rows are grouped by HsnName and SalTaxType only.
                    // Product and Unit are the largest value under the database's ordering within
                    // each group, and no TaxPer column is returned.
                    if (GeneralClass.MultiSeries == "False")
                        SQL = " Select HsnName, Max(HsnCommodity) as Product, Max(UntDescription) as Unit, SUM((SalQty*QtyBox)+(SalFree*QtyBox))+ SUM(SalQty2) as QtyFree, SUM(SalAmount) as SalAmount, SUM(SalTaxAmt) as SalTaxAmt, SalTaxType, SUM(SalCessDet) as SalCess from tSaleDetail   Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode  Join mHsn on mProduct.HsnCode=mHsn.HsnCode Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo  Join mTax on tSaleDetail.SalTaxCode=mTax.TaxCode Join mUnit on mProduct.UntCode=mUnit.UntCode Where tSale.CompId='" + GeneralClass.CompID + "' and  tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Group By HsnName, SalTaxType ";
                    else
                        SQL = " Select HsnName, Max(HsnCommodity) as Product, Max(UntDescription) as Unit, SUM((SalQty*QtyBox)+(SalFree*QtyBox))+ SUM(SalQty2) as QtyFree, SUM(SalAmount) as SalAmount, SUM(SalTaxAmt) as SalTaxAmt, SalTaxType, SUM(SalCessDet) as SalCess from tSaleDetail   Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode  Join mHsn on mProduct.HsnCode=mHsn.HsnCode Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo  Join mTax on tSaleDetail.SalTaxCode=mTax.TaxCode Join mUnit on mProduct.UntCode=mUnit.UntCode Where tSale.CompId='" + GeneralClass.CompID + "' and  tSale.SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and SalSeries IN ('" + strSeri + "')  Group By HsnName, SalTaxType ";
                }
            }
            
            else
            {
                // The purchase side also totals journal inward entries per HSN and tax type,
                // skipping entries whose JvInwHsnCode is empty. SalAmount is the summed
                // JvInwTaxAmount and SalTaxAmt the summed JvInwTaxTax. The select list fills Unit,
                // QtyFree and SalCess from the commodity and amount columns, and the loop below
                // overwrites all three.
                SQL = " Select HsnName, Max (HsnCommodity) as Product, Max(HsnCommodity) as Unit, SUM(JvInwTaxAmount) as QtyFree, SUM(JvInwTaxAmount) as SalAmount,  SUM(JvInwTaxTax) as SalTaxAmt, JvInwTaxType as SalTaxType , SUM(JvInwTaxAmount) as SalCess from vJorGstInwDetail  Join mHsn on vJorGstInwDetail.JvInwHsnCode=mHsn.HsnCode Join vJournalGstInw on vJorGstInwDetail.JvInwNo=vJournalGstInw.JvInwNo  Join tTaxJorGstInw on vJorGstInwDetail.JvInwNo=tTaxJorGstInw.JvInwNo Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode  Where JvInwHsnCode != '' and vJorGstInwDetail.CompId='" + GeneralClass.CompID + "'  and  vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Group By HsnName, JvInwTaxType ";
                // This query runs at once because SQL is reassigned to the purchase detail query
                // just below. Only that later text reaches the SelectionQuery call after this
                // block.
                dtHsnOfGstJorInw = GeneralClass.SelectionQuery(SQL);

                // The loop runs only on a non-null, non-empty result. It writes the fixed unit
                // OTH-OTHERS, a quantity of 1.00 and a cess of 0.00 into every journal row,
                // whatever the select list produced.
                if (dtHsnOfGstJorInw != null && dtHsnOfGstJorInw.Rows.Count > 0 && dtHsnOfGstJorInw.Rows[0][0] != null)
                    for (i = 0; i < dtHsnOfGstJorInw.Rows.Count; i++)
                    {
                        dtHsnOfGstJorInw.Rows[i]["Unit"] = "OTH-OTHERS";
                        dtHsnOfGstJorInw.Rows[i]["QtyFree"] = "1.00";
                        dtHsnOfGstJorInw.Rows[i]["SalCess"] = "0.00";
                    }

                // Purchase detail HSN totals use the same two grouping modes as the sale branch.
                // Pur columns are renamed to Sal names so the journal rows can be merged into the
                // same table by column name.
                if (GeneralClass.HsnTaxWiseDetailReqrd)
                {
                    if (GeneralClass.MultiSeriesPurchase == "False")
                        SQL = " Select HsnName, HsnCommodity as Product, UntDescription as Unit, SUM((PurQty*QtyBox)+(PurFree*QtyBox))+ SUM(PurQty2) as QtyFree, SUM(PurAmount) as SalAmount, SUM(PurTaxAmt) as SalTaxAmt, PurTaxType as SalTaxType, TaxPer, SUM(PurCessDet) as SalCess from tPurchaseDetail  Join mProduct on tPurchaseDetail.PurPrdCode=mProduct.PrdCode  Join mHsn on mProduct.HsnCode=mHsn.HsnCode Join tPurchase on tPurchaseDetail.PurInwardNo=tPurchase.PurInwardNo  Join mTax on tPurchaseDetail.PurTaxCode=mTax.TaxCode Join mUnit on mProduct.UntCode=mUnit.UntCode Where tPurchase.CompId='" + GeneralClass.CompID + "'  and  tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Group By HsnName, HsnCommodity, PurTaxType, TaxPer, UntDescription ";
                    else
                        SQL = " Select HsnName, HsnCommodity as Product, UntDescription as Unit, SUM((PurQty*QtyBox)+(PurFree*QtyBox))+ SUM(PurQty2) as QtyFree, SUM(PurAmount) as SalAmount, SUM(PurTaxAmt) as SalTaxAmt, PurTaxType as SalTaxType, TaxPer, SUM(PurCessDet) as SalCess from tPurchaseDetail  Join mProduct on tPurchaseDetail.PurPrdCode=mProduct.PrdCode  Join mHsn on mProduct.HsnCode=mHsn.HsnCode Join tPurchase on tPurchaseDetail.PurInwardNo=tPurchase.PurInwardNo  Join mTax on tPurchaseDetail.PurTaxCode=mTax.TaxCode Join mUnit on mProduct.UntCode=mUnit.UntCode Where tPurchase.CompId='" + GeneralClass.CompID + "'  and  tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and PurSeries IN ('" + strSeri + "') Group By HsnName, HsnCommodity, PurTaxType, TaxPer, UntDescription ";
                }
                
                else
                {
                    // As on the sale side, the non-tax-wise mode picks one Product and Unit per
                    // HSN and tax type through Max.
                    if (GeneralClass.MultiSeriesPurchase == "False")
                        SQL = " Select HsnName, Max (HsnCommodity) as Product, Max(UntDescription) as Unit, SUM((PurQty*QtyBox)+(PurFree*QtyBox))+ SUM(PurQty2) as QtyFree, SUM(PurAmount) as SalAmount, SUM(PurTaxAmt) as SalTaxAmt, PurTaxType as SalTaxType, SUM(PurCessDet) as SalCess from tPurchaseDetail  Join mProduct on tPurchaseDetail.PurPrdCode=mProduct.PrdCode  Join mHsn on mProduct.HsnCode=mHsn.HsnCode Join tPurchase on tPurchaseDetail.PurInwardNo=tPurchase.PurInwardNo  Join mTax on tPurchaseDetail.PurTaxCode=mTax.TaxCode Join mUnit on mProduct.UntCode=mUnit.UntCode Where tPurchase.CompId='" + GeneralClass.CompID + "'  and  tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Group By HsnName, PurTaxType ";
                    else
                        SQL = " Select HsnName, Max(HsnCommodity) as Product, Max(UntDescription) as Unit, SUM((PurQty*QtyBox)+(PurFree*QtyBox))+ SUM(PurQty2) as QtyFree, SUM(PurAmount) as SalAmount, SUM(PurTaxAmt) as SalTaxAmt, PurTaxType as SalTaxType, SUM(PurCessDet) as SalCess from tPurchaseDetail  Join mProduct on tPurchaseDetail.PurPrdCode=mProduct.PrdCode  Join mHsn on mProduct.HsnCode=mHsn.HsnCode Join tPurchase on tPurchaseDetail.PurInwardNo=tPurchase.PurInwardNo  Join mTax on tPurchaseDetail.PurTaxCode=mTax.TaxCode Join mUnit on mProduct.UntCode=mUnit.UntCode Where tPurchase.CompId='" + GeneralClass.CompID + "'  and  tPurchase.PurInwardDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and PurSeries IN ('" + strSeri + "') Group By HsnName, PurTaxType ";
                }
            }

            // Runs whichever HSN detail query was built last: the sale query for index 0 and the
            // purchase detail query otherwise.
            dtHsnWithSaleDet = GeneralClass.SelectionQuery(SQL);


            // For purchases, the journal HSN rows are appended after the item rows. Unless the
            // tables carry primary keys, Merge appends rows rather than combining them, so one HSN
            // and tax type can appear once from items and once from journals. In tax-wise mode the
            // journal rows get no TaxPer value, because their query returns no such column.
            if (cbType.SelectedIndex == 1)
                dtHsnWithSaleDet.Merge(dtHsnOfGstJorInw);

            // Sixth group, returns and note vouchers, is loaded for both cbType choices, with no
            // series or rate filter. Purchase returns are split by ledger GSTNo: empty goes to
            // dtDebNoteUR here, and non-empty goes to dtDebNote next. VoucherNo and VoucherDate
            // are the return's own number and date, while SalInvoiceNo and SalInvoiceDate carry
            // the PrtInvoice fields.
            SQL = " Select Party, GSTNo, PrtInvoiceDate as SalInvoiceDate, PrtInvoiceNo as SalInvoiceNo, tPurReturn.PrtPurRetNo as VoucherNo, PrtPurRetDate as VoucherDate,  (PrtTaxAmount+PrtTaxTax) as AmtPlusTax, PrtTaxType as SalTaxType,  PrtTaxAmount as SalTaxAmount, TaxPer, PrtTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS,  PrtGrandTotal as SalGrandTotal from tTaxPurRet Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode  Join tPurReturn on tTaxPurRet.PrtPurRetNo=tPurReturn.PrtPurRetNo Join mLedger on tPurReturn.PrtLdgCode=mLedger.LdgCode  Join mState on mLedger.SttCode=mState.SttCode WHERE GSTNo='' and   tPurReturn.PrtPurRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'   and tPurReturn.CompId='" + GeneralClass.CompID + "' Order by tPurReturn.PrtPurRetNo, TaxPer ";
            dtDebNoteUR = GeneralClass.SelectionQuery(SQL);

            SQL = " Select Party, GSTNo, PrtInvoiceDate as SalInvoiceDate, PrtInvoiceNo as SalInvoiceNo, tPurReturn.PrtPurRetNo as VoucherNo, PrtPurRetDate as VoucherDate,  (PrtTaxAmount+PrtTaxTax) as AmtPlusTax, PrtTaxType as SalTaxType,  PrtTaxAmount as SalTaxAmount, TaxPer, PrtTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS,  PrtGrandTotal as SalGrandTotal from tTaxPurRet Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode  Join tPurReturn on tTaxPurRet.PrtPurRetNo=tPurReturn.PrtPurRetNo Join mLedger on tPurReturn.PrtLdgCode=mLedger.LdgCode  Join mState on mLedger.SttCode=mState.SttCode WHERE GSTNo!='' and   tPurReturn.PrtPurRetDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'   and tPurReturn.CompId='" + GeneralClass.CompID + "' Order by tPurReturn.PrtPurRetNo, TaxPer ";
            dtDebNote = GeneralClass.SelectionQuery(SQL);

            // Debit note vouchers for registered ledgers are returned with the same column names.
            // VouManNo is returned as SalInvoiceNo, DnDate fills both dates, and DnAmount fills
            // both AmtPlusTax and SalGrandTotal.
            SQL = " Select Party, GSTNo, DnDate as SalInvoiceDate, VouManNo as SalInvoiceNo, vDebitNote.DnNo as VoucherNo, DnDate as VoucherDate, DnAmount as AmtPlusTax,  DnTaxType as SalTaxType, DnTaxAmount as SalTaxAmount, TaxPer, DnTaxTax as SalTaxTax, CASE WHEN  SttNo >= 10 THEN   Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS, DnAmount as SalGrandTotal  from tTaxDebitNote Join vDebitNote on tTaxDebitNote.DnNo=vDebitNote.DnNo Join mTax on tTaxDebitNote.DnTaxCode=mTax.TaxCode  Join mLedger on vDebitNote.DnLdgCode=mLedger.LdgCode Join mState on mLedger.SttCode=mState.SttCode WHERE  GSTNo!='' and   vDebitNote.DnDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'   and vDebitNote.CompId='" + GeneralClass.CompID + "' Order by vDebitNote.DnNo, TaxPer ";
            dtDebNoteVou = GeneralClass.SelectionQuery(SQL);

            // Appends the voucher rows after the registered return rows, so dtDebNote holds both
            // sources from here on.
            dtDebNote.Merge(dtDebNoteVou);

            // Starts as a table with no columns. The first Merge copies dtDebNote's schema and
            // rows into it, and the unregistered rows follow, so registered rows come first. The
            // source tables stay as they are.
            dtDebNoteRegUR = new DataTable();

            dtDebNoteRegUR.Merge(dtDebNote);
                dtDebNoteRegUR.Merge(dtDebNoteUR);


            // Sale returns are split the same way into dtCreNoteUR and dtCreNote. The Left Join to
            // tSale keeps a return whose SrtInvoiceNo matches no sale and leaves its
            // SalInvoiceDate null instead of dropping the row. Unlike the sale invoice queries,
            // these rows are not filtered on SalSaleType.
            SQL = " Select Party, GSTNo, SalInvoiceDate, SrtInvoiceNo as SalInvoiceNo, tSaleReturn.SrtSaleRetNo as VoucherNo, SrtSaleRetDate as VoucherDate,  (SrtTaxAmount+SrtTaxTax) as AmtPlusTax, SrtTaxType as SalTaxType,  SrtTaxAmount as SalTaxAmount, TaxPer, SrtTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS,  SrtGrandTotal as SalGrandTotal from tTaxSaleRet Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode  Join tSaleReturn on tTaxSaleRet.SrtTaxSaleRetNo=tSaleReturn.SrtSaleRetNo Join mLedger on tSaleReturn.SrtLdgCode=mLedger.LdgCode  Left Join tSale on tSaleReturn.SrtInvoiceNo=tSale.SalInvoiceNo Join mState on mLedger.SttCode=mState.SttCode  WHERE  GSTNo='' and tSaleReturn.SrtSaleRetDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'   and tSaleReturn.CompId='" + GeneralClass.CompID + "' Order by tSaleReturn.SrtSaleRetNo, TaxPer ";
            dtCreNoteUR = GeneralClass.SelectionQuery(SQL);

            SQL = " Select Party, GSTNo, SalInvoiceDate, SrtInvoiceNo as SalInvoiceNo, tSaleReturn.SrtSaleRetNo as VoucherNo, SrtSaleRetDate as VoucherDate,  (SrtTaxAmount+SrtTaxTax) as AmtPlusTax, SrtTaxType as SalTaxType,  SrtTaxAmount as SalTaxAmount, TaxPer, SrtTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS,  SrtGrandTotal as SalGrandTotal from tTaxSaleRet Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode  Join tSaleReturn on tTaxSaleRet.SrtTaxSaleRetNo=tSaleReturn.SrtSaleRetNo Join mLedger on tSaleReturn.SrtLdgCode=mLedger.LdgCode  Left Join tSale on tSaleReturn.SrtInvoiceNo=tSale.SalInvoiceNo Join mState on mLedger.SttCode=mState.SttCode  WHERE GSTNo!='' and tSaleReturn.SrtSaleRetDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'   and tSaleReturn.CompId='" + GeneralClass.CompID + "' Order by tSaleReturn.SrtSaleRetNo, TaxPer ";
            dtCreNote = GeneralClass.SelectionQuery(SQL);

            // Credit note vouchers for registered ledgers are shaped like the debit note vouchers,
            // using CnDate, VouManNo and CnAmount.
            SQL = " Select Party, GSTNo, CnDate as SalInvoiceDate, VouManNo as SalInvoiceNo, vCreditNote.CnNo as VoucherNo, CnDate as VoucherDate,  CnAmount as AmtPlusTax, CnTaxType as SalTaxType, CnTaxAmount as SalTaxAmount, TaxPer, CnTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS,  CnAmount as SalGrandTotal from tTaxCreditNote Join vCreditNote on tTaxCreditNote.CnNo=vCreditNote.CnNo  Join mTax on tTaxCreditNote.CnTaxCode=mTax.TaxCode Join mLedger on vCreditNote.CnLdgCode=mLedger.LdgCode  Join mState on mLedger.SttCode=mState.SttCode WHERE  GSTNo!='' and vCreditNote.CnDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'   and vCreditNote.CompId='" + GeneralClass.CompID + "' Order by vCreditNote.CnNo, TaxPer ";
            dtCreNoteVou = GeneralClass.SelectionQuery(SQL);

            // After this, dtCreNote holds the sale return rows followed by the credit note voucher
            // rows.
            dtCreNote.Merge(dtCreNoteVou);

            // Built the same way as dtDebNoteRegUR: registered rows first, then unregistered ones,
            // in a new table.
            dtCreNoteRegUR = new DataTable();

            dtCreNoteRegUR.Merge(dtCreNote);
                dtCreNoteRegUR.Merge(dtCreNoteUR);
            
            // For purchases, taxed journal inward entries of registered ledgers are added to
            // dtB2B. Their select list yields the same twelve column names as the purchase dtB2B
            // query, so Merge lines up the values by name. AmtPlusTax is JvInwTaxAmount plus
            // JvInwTaxTax, and SalGrandTotal is JvInwAmount.
            if (cbType.SelectedIndex == 1)
            {
                SQL = " Select Party, GSTNo, JvInwDate as SalInvoiceDate, vJournalGstInw.VouManNo as SalInvoiceNo, (JvInwTaxAmount+JvInwTaxTax) as AmtPlusTax,  JvInwTaxType as SalTaxType, JvInwTaxAmount as SalTaxAmount, TaxPer, JvInwTaxTax as SalTaxTax,  CASE WHEN  SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State  end as POS,  JvInwAmount as SalGrandTotal,  JvInwTaxCess as CESS from tTaxJorGstInw Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode  Join vJournalGstInw on tTaxJorGstInw.JvInwNo=vJournalGstInw.JvInwNo Join mLedger on vJournalGstInw.JvInwLdgCode=mLedger.LdgCode  Join mState on mLedger.SttCode=mState.SttCode Where GSTNo != '' and TaxPer !=0 and vJournalGstInw.JvInwDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'   and vJournalGstInw.CompID='" + GeneralClass.CompID + "' Order By vJournalGstInw.VouManNo, TaxPer ";
                dtJorInw = GeneralClass.SelectionQuery(SQL);

                // The journal rows go after the existing rows, so dtB2B as a whole is no longer
                // ordered by invoice number.
                dtB2B.Merge(dtJorInw);
            }
        }
    }
}
