/*
 * Rewrites the tax and excise detail of an existing sale invoice or challan on the hotel sale form
 * and keeps the party ledger in step with it. TaxExcMODIFY first compares the current grids, or
 * the two combo boxes outside the PROD tax type, with what is stored for the invoice. It updates,
 * inserts or deletes tPartyLedger credit rows to match, and only then deletes and re-inserts the
 * tTaxSale and tExcSale detail rows. TaxExcModifyChallan does only the delete-and-reinsert step,
 * on the challan tables, and touches no ledger rows. Both take the document number from
 * txtInvoice, use the form's SQL and AcTranType fields as scratch state, and hand values for the ?
 * markers to InsUpDeleCall.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic.PowerPacks;

namespace DRATAVIO
{
    public partial class frmSaleHotel : Form, ICommon
    {
        /// <summary>
        /// A ledger row is found by PLTranNo equal to the invoice text plus a PLTranType string
        /// built from a prefix, the tax or excise name and a trailing space. That exact string has
        /// to be rebuilt the same way for every update, insert and delete, or existing rows go
        /// unmatched.
        /// </summary>
        private void TaxExcMODIFY()
        {
            // The PROD branch works row by row from dgvTaxDetails and dgvExciseDetails. The other
            // branch works on the one tax and the one excise chosen in cbTax and cbExcise.
            if (GeneralClass.CompTaxType == "PROD")
            {
                this.AcTranType = "Sale Amount";
                // Reads the stored tax lines before they are deleted further down. Column 0 is the
                // serial, and column 1 is the tax name that grid rows are matched against.
                this.SQL = " select SalTaxSerial,TaxName,SalTaxAmount,SalTaxTax from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode where SalTaxInvoiceNo=? and tTaxSale.CompId='" + GeneralClass.CompID + "' order by SalTaxSerial ";
                DataTable dtModifyTax = SelectionQuery(this.SQL, this.txtInvoice.Text);
                // dtResultT records the serials of stored lines that some grid row matched, and ck
                // counts them. Only the first ck slots are searched later, so the zero-filled
                // slots past ck are never read.
                int[] dtResultT = new int[dtModifyTax.Rows.Count];
                int ck = 0;
                // Leaves out the final grid row (count minus one). On a DataGridView that lets
                // users add rows, that row is the blank new-row line.
                for (int i = 0; i < this.dgvTaxDetails.Rows.Count - 1; i++)
                {
                    // A row with no amount ends the whole tax scan, so no ledger work is done for
                    // the rows after it.
                    if (this.dgvTaxDetails.Rows[i].Cells[1].Value == null)
                    {
                        this.flagModify = false;
                        break;
                    }
                    // The flag starts true, so when there are no stored lines the inner loop never
                    // runs and the row goes to the insert path.
                    this.flagModify = true;
                    for (int j = 0; j < dtModifyTax.Rows.Count; j++)
                    {
                        // Rows are matched by trimmed tax name rather than by serial, so a stored
                        // line is still found after the grid rows have been reordered.
                        if (this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim().CompareTo(dtModifyTax.Rows[j][1].ToString().Trim()) == 0)
                        {
                            dtResultT[ck] = Convert.ToInt32(dtModifyTax.Rows[j][0]);
                            ck++;
                            // mTax supplies this tax's two ledger codes, Amount for the
                            // sale-amount posting and Tax for the tax posting, read from the first
                            // row returned.
                            this.SQL = "select Amount,Tax from mTax where TaxName='" + this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + "'"; 
                            DataTable dtAmount = SelectionQuery(this.SQL);
                            string sAmount = dtAmount.Rows[0][0].ToString();
                            string sTax = dtAmount.Rows[0][1].ToString();
                            // The type string is 'Sale Amount ', then the trimmed tax name, then a
                            // space. For a tax named X that gives 'Sale Amount X '.
                            this.AcTranType = "Sale Amount " + this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            // PLCredit takes grid column 1, the amount, and the next update takes
                            // column 2, the tax. PLTranNo is both set to and matched on the
                            // invoice text, and the three arguments fill the three ? markers in
                            // order.
                            this.SQL = " Update tPartyLedger set PLLdgCode='" + sAmount + "', PLInvoiceNo=?, PLTranNo=?, PLTranDate='" + this.DateInvoice + "', PLCredit=" + this.dgvTaxDetails.Rows[i].Cells[1].Value + " where PLTranNo=?  and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                            this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtInvoice.Text);
                            this.AcTranType = "Sale Tax " + this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            this.SQL = " Update tPartyLedger set PLLdgCode='" + sTax + "', PLInvoiceNo=?, PLTranNo=?, PLTranDate='" + this.DateInvoice + "', PLCredit=" + this.dgvTaxDetails.Rows[i].Cells[2].Value + " where PLTranNo=?  and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                            this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtInvoice.Text);
                            // Clearing the flag before the break marks the row as handled, so the
                            // insert block below is skipped.
                            this.flagModify = false;
                            break;
                        }
                        else
                            this.flagModify = true;
                    }
                    // The flag is still true here only when no stored line had this tax name, so
                    // the row is new and gets two fresh ledger rows.
                    if (this.flagModify)
                    {
                        this.SQL = " Select Amount,Tax from mTax where TaxName='" + this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + "'"; 
                        DataTable dtMAmtTax = SelectionQuery(this.SQL);
                        string MAmount = dtMAmtTax.Rows[0][0].ToString();
                        string MTax = dtMAmtTax.Rows[0][1].ToString();
                        this.AcTranType = "Sale Amount " + this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        // A new ledger row gets zero for inward number, both totals and debit, the
                        // grid amount as credit and the current financial year. Its two ? markers
                        // take the invoice number and the transaction number.
                        this.SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + this.AcTranType + "','" + MAmount + "',?, '" + 0 + "',?,'" + this.DateInvoice + "', " + 0 + "," + 0 + "," + this.dgvTaxDetails.Rows[i].Cells[1].Value + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text);
                        this.AcTranType = "Sale Tax " + this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        this.SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + this.AcTranType + "','" + MTax + "',?, '" + 0 + "',?,'" + this.DateInvoice + "', " + 0 + "," + 0 + "," + this.dgvTaxDetails.Rows[i].Cells[2].Value + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text);
                    }
                }
                // A stored line whose serial was never recorded in dtResultT is no longer on the
                // grid, so both of its ledger rows are deleted by type string.
                for (int k = 0; k < dtModifyTax.Rows.Count; k++)
                {
                    // The search covers only the first ck entries. For example, stored serials 0,
                    // 1 and 2 with grid matches on 0 and 2 give dtResultT = {0,2,0} and ck = 2, so
                    // serial 1 is not found and its ledger rows are deleted.
                    if (Array.IndexOf(dtResultT, Convert.ToInt32(dtModifyTax.Rows[k][0]), 0, ck) < 0)
                    {
                        this.AcTranType = "Sale Amount " + dtModifyTax.Rows[k][1].ToString().Trim() + " ";
                        this.SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
                        this.AcTranType = "Sale Tax " + dtModifyTax.Rows[k][1].ToString().Trim() + " ";
                        this.SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
                    }
                }
                // Excise goes through the same comparison, except that each excise name owns three
                // ledger rows: excise, cess and HE cess.
                this.SQL = " Select SalExcSerial,ExciseName,SalExcAmount,SalExcTax from tExcSale Join mExcise on tExcSale.SalExcCode=mExcise.ExcCode Where SalExcInvoiceNo=? and tExcSale.CompId='" + GeneralClass.CompID + "' Order By SalExcSerial ";
                DataTable dtModifyE = SelectionQuery(this.SQL, this.txtInvoice.Text);
                int[] dtResultE = new int[dtModifyE.Rows.Count];
                int s = 0;
                // s does for excise what ck does for tax: it counts the matched stored serials
                // held in dtResultE.
                for (int i = 0; i < this.dgvExciseDetails.Rows.Count - 1; i++)
                {
                    if (this.dgvExciseDetails.Rows[i].Cells[1].Value == null)
                    {
                        this.flagModify = false;
                        break;
                    }
                    this.flagModify = true;
                    for (int j = 0; j < dtModifyE.Rows.Count; j++)
                    {
                        if (this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim().CompareTo(dtModifyE.Rows[j][1].ToString().Trim()) == 0)
                        {
                            dtResultE[s] = Convert.ToInt32(dtModifyE.Rows[j][0]);
                            s++;
                            // mExcise gives three ledger codes (excise, cess and HE cess) and the
                            // rate ExcisePer, all read from the first matching row.
                            this.SQL = " Select  ExciseAmount,CessAmount,HECessAmount,ExcisePer from mExcise where ExciseName='" + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + "'"; 
                            DataTable dtEAmt = SelectionQuery(this.SQL);
                            string EAmount = dtEAmt.Rows[0][0].ToString();
                            string CAmount = dtEAmt.Rows[0][1].ToString();
                            string HAmount = dtEAmt.Rows[0][2].ToString();
                            string EPer = dtEAmt.Rows[0][3].ToString();
                            // The excise credits are computed here, not read from the grid. Excise
                            // is the grid amount times ExcisePer over 100, cess is 2% of that and
                            // HE cess is 1%, so an amount of 10000 at ExcisePer 12 gives 1200, 24
                            // and 12.
                            decimal Exciseper = Convert.ToDecimal(this.dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(EPer) / 100;
                            decimal Cess = (Exciseper * 2) / 100;
                            decimal HECess = (Exciseper * 1) / 100;
                            this.AcTranType = "Sale Excise " + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            // Each computed decimal goes through SqlNumber before being placed in
                            // the SQL text, and the three ? markers again take the invoice number.
                            this.SQL = " Update tPartyLedger set PLLdgCode='" + EAmount + "', PLInvoiceno=?, PLTranNo=?, PLTranDate='" + this.DateInvoice + "', PLCredit=" + SqlNumber(Exciseper) + " where PLTranNo=? and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                            this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtInvoice.Text);
                            // The cess and HE cess type strings use the wording 'Cess on' and 'HE
                            // Cess on', which the delete loop below has to repeat exactly.
                            this.AcTranType = "Sale Cess on " + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            this.SQL = " Update tPartyLedger set PLLdgCode='" + CAmount + "', PLInvoiceno=?, PLTranNo=?, PLTranDate='" + this.DateInvoice + "', PLCredit=" + SqlNumber(Cess) + " where PLTranNo=? and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                            this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtInvoice.Text);
                            this.AcTranType = "Sale HE Cess on " + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            this.SQL = " Update tPartyLedger set PLLdgCode='" + HAmount + "', PLInvoiceno=?, PLTranNo=?, PLTranDate='" + this.DateInvoice + "', PLCredit=" + SqlNumber(HECess) + "where PLTranNo=? and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                            this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtInvoice.Text);
                            this.flagModify = false;
                            break;
                        }
                        else
                            this.flagModify = true;
                    }
                    // A grid excise line with no stored match gets the same three credits
                    // computed, but they are inserted as new ledger rows instead of updated.
                    if (this.flagModify)
                    {
                        this.SQL = " Select  ExciseAmount,CessAmount,HECessAmount,ExcisePer from mExcise where ExciseName='" + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + "'";
                        DataTable dtMEAmt = SelectionQuery(this.SQL);
                        string MEAmount = dtMEAmt.Rows[0][0].ToString();
                        string MEAmountCess = dtMEAmt.Rows[0][1].ToString();
                        string MEAmountHCess = dtMEAmt.Rows[0][2].ToString();
                        string MEPer = dtMEAmt.Rows[0][3].ToString();
                        decimal MExciseper = Convert.ToDecimal(this.dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(MEPer) / 100;
                        decimal MCess = (MExciseper * 2) / 100;
                        decimal MHECess = (MExciseper * 1) / 100;
                        this.AcTranType = "Sale Excise " + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        this.SQL = "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + this.AcTranType + "','" + MEAmount + "',?, '" + 0 + "',?,'" + this.DateInvoice + "', " + 0 + "," + 0 + "," + SqlNumber(MExciseper) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text);
                        this.AcTranType = "Sale Cess on " + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        this.SQL = "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + this.AcTranType + "','" + MEAmountCess + "',?,  '" + 0 + "',?,'" + this.DateInvoice + "', " + 0 + "," + 0 + "," + SqlNumber(MCess) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text);
                        this.AcTranType = "Sale HE Cess on " + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        this.SQL = "Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + this.AcTranType + "','" + MEAmountHCess + "',?, '" + 0 + "',?,'" + this.DateInvoice + "',0,0," + SqlNumber(MHECess) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text);
                    }
                }
                for (int k = 0; k < dtModifyE.Rows.Count; k++)
                {
                    // Deletes the three ledger rows of any stored excise line that no grid row
                    // matched, using the same search limited to the first s entries.
                    if (Array.IndexOf(dtResultE, Convert.ToInt32(dtModifyE.Rows[k][0]), 0, s) < 0)
                    {
                        this.AcTranType = "Sale Excise " + dtModifyE.Rows[k][1].ToString().Trim() + " ";
                        this.SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
                        this.AcTranType = "Sale Cess on " + dtModifyE.Rows[k][1].ToString().Trim() + " ";
                        this.SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
                        this.AcTranType = "Sale HE Cess on " + dtModifyE.Rows[k][1].ToString().Trim() + " ";
                        this.SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                        this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
                    }
                }
                // Delete Tax and Excise from tables.
                this.SQL = " Delete from tTaxSale where SalTaxInvoiceNo=? and CompId='" + GeneralClass.CompID + "' ";
                // These deletes have to come after both comparison passes, because those passes
                // read the very lines removed here. From this point on, the grids are the only
                // source for the detail rows.
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
                this.SQL = " Delete from tExcSale where SalExcInvoiceNo=? and CompId='" + GeneralClass.CompID + "' ";
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
                //////////////////  Add Tax and ExciseAmt ////////////
                for (int i = 0; i < (this.dgvTaxDetails.RowCount - 1); i++)
                {
                    // FindCode gives the mTax code for the grid's tax name. The serial written is
                    // the grid index i, so the stored serials are renumbered from 0 on every save.
                    string TaxCode = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + "' ", "mTax");
                    // The amount and tax are taken straight from grid columns 1 and 2 and joined
                    // into the statement. Only the invoice number goes through a ? marker.
                    this.SQL = " Insert into tTaxSale (CompId, SalTaxInvoiceNo, SalTaxSerial, SalTaxCode, SalTaxAmount, SalTaxTax, FnYrCode) values ('" + GeneralClass.CompID + "',?," + i + ", '" + TaxCode + "'," + this.dgvTaxDetails.Rows[i].Cells[1].Value + ", " + this.dgvTaxDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "')";
                    this.InsUpDeleCall(this.SQL, this.txtInvoice.Text.Trim());
                }
                // Excise lines are re-inserted the same way and store grid column 2 as SalExcTax,
                // while the ledger credit above was the computed excise.
                for (int i = 0; i < (this.dgvExciseDetails.RowCount - 1); i++)
                {
                    string ExciseCode = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + "' ", "mExcise");
                    this.SQL = " Insert into tExcSale (CompId, SalExcInvoiceNo, SalExcSerial, SalExcCode, SalExcAmount, SalExcTax, FnYrCode) values ('" + GeneralClass.CompID + "',?," + i + ",'" + ExciseCode + "', " + this.dgvExciseDetails.Rows[i].Cells[1].Value + ", " + this.dgvExciseDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "')";
                    this.InsUpDeleCall(this.SQL, this.txtInvoice.Text.Trim());
                }
            }
            else
            {
                ////////////////////////////  Modify TaxAmt and ExciseAmt
                this.SQL = " Select Amount,Tax from mTax where TaxName='" + this.cbTax.Text.Trim() + "'";
                // Outside PROD there is one tax line and one excise line, so ledger rows are only
                // updated, never inserted or deleted. The type strings are the bare prefixes with
                // a trailing space, and an update that finds no such row changes nothing.
                DataTable dtMAmtTaxOnly = SelectionQuery(this.SQL);
                string MAmountTaxOnly = dtMAmtTaxOnly.Rows[0][0].ToString();
                string MTaxTaxOnly = dtMAmtTaxOnly.Rows[0][1].ToString();
                this.AcTranType = "Sale Amount ";
                this.SQL = " Update tPartyLedger set PLLdgCode='" + MAmountTaxOnly + "', PLInvoiceNo=?, PLTranNo=?, PLTranDate='" + this.DateInvoice + "', PLCredit=? where PLTranNo=? and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                // The four arguments fill the four ? markers in order: invoice number, transaction
                // number, credit from txtTotalAmount, and the invoice number again for the WHERE
                // clause.
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtTotalAmount.Text, this.txtInvoice.Text);
                this.AcTranType = "Sale Tax ";
                this.SQL = " Update tPartyLedger set PLLdgCode='" + MTaxTaxOnly + "', PLInvoiceNo=?, PLTranNo=?,  PLTranDate='" + this.DateInvoice + "', PLCredit=? where PLTranNo=? and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                // Same statement shape, with txtTax as the credit.
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtTax.Text, this.txtInvoice.Text);
                this.SQL = " Select  ExciseAmount,CessAmount,HECessAmount,ExcisePer from mExcise where ExciseName='" + this.cbExcise.Text.Trim() + "' ";
                DataTable dtEAmtExcOnly = SelectionQuery(this.SQL);
                string EAmountExcOnly = dtEAmtExcOnly.Rows[0][0].ToString();
                string CAmountExcOnly = dtEAmtExcOnly.Rows[0][1].ToString();
                string HAmountExcOnly = dtEAmtExcOnly.Rows[0][2].ToString();
                string EPerExcOnly = dtEAmtExcOnly.Rows[0][3].ToString();
                // Excise is computed on txtTotalAmount, with the same 2% and 1% cess steps.
                // Convert.ToDecimal throws if the box does not hold a number.
                decimal ExciseperExcOnly = Convert.ToDecimal(this.txtTotalAmount.Text) * Convert.ToDecimal(EPerExcOnly) / 100;
                decimal CessExcOnly = (ExciseperExcOnly * 2) / 100;
                decimal HECessExcOnly = (ExciseperExcOnly * 1) / 100;
                this.AcTranType = "Sale Excise ";
                this.SQL = " Update tPartyLedger set PLLdgCode='" + EAmountExcOnly + "', PLInvoiceno=?, PLTranNo=?, PLTranDate='" + this.DateInvoice + "', PLCredit=" + SqlNumber(ExciseperExcOnly) + " where PLTranNo=? and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtInvoice.Text);
                this.AcTranType = "Sale Cess on ";
                this.SQL = " Update tPartyLedger set PLLdgCode='" + CAmountExcOnly + "', PLInvoiceno=?, PLTranNo=?, PLTranDate='" + this.DateInvoice + "', PLCredit=" + SqlNumber(CessExcOnly) + " where PLTranNo=? and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtInvoice.Text);
                this.AcTranType = "Sale HE Cess on ";
                this.SQL = " Update tPartyLedger set PLLdgCode='" + HAmountExcOnly + "', PLInvoiceno=?, PLTranNo=?, PLTranDate='" + this.DateInvoice + "', PLCredit=" + SqlNumber(HECessExcOnly) + "where PLTranNo=? and PLTranType='" + this.AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text, this.txtInvoice.Text, this.txtInvoice.Text);
                // Delete Tax and Excise from tables.
                this.SQL = " Delete from tTaxSale where SalTaxInvoiceNo=? and CompId='" + GeneralClass.CompID + "' ";
                // The detail rows are replaced by a single tax line and a single excise line, each
                // with the serial 0 held in st.
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
                this.SQL = " Delete from tExcSale where SalExcInvoiceNo=? and CompId='" + GeneralClass.CompID + "' ";
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
                //////////////////  Add Tax and ExciseAmt ////////////
                int st = 0;
                string TaxCode = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + this.cbTax.Text.Trim() + "' ", "mTax");
                this.SQL = " Insert into tTaxSale (CompId, SalTaxInvoiceNo, SalTaxSerial, SalTaxCode, SalTaxAmount, SalTaxTax, FnYrCode) values ('" + GeneralClass.CompID + "',?," + st + ",'" + TaxCode + "', ?, ?,'" + GeneralClass.FnYrCode + "')";
                // Here the amount and tax go in as ? values from txtTotalAmount and txtTax. The
                // excise insert below uses txtExcise as its tax figure.
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text.Trim(), this.txtTotalAmount.Text, this.txtTax.Text);
                string ExciseCode = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + this.cbExcise.Text.Trim() + "' ", "mExcise");
                this.SQL = " Insert into tExcSale (CompId, SalExcInvoiceNo, SalExcSerial, SalExcCode, SalExcAmount, SalExcTax, FnYrCode) values ('" + GeneralClass.CompID + "',?," + st + ",'" + ExciseCode + "', ?, ?,'" + GeneralClass.FnYrCode + "')";
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text.Trim(), this.txtTotalAmount.Text, this.txtExcise.Text);
            }
        }

        /// <summary>
        /// Rebuilds the challan's stored tax and excise lines from the form, with txtInvoice
        /// holding the challan number. It makes no comparison and posts nothing to tPartyLedger: it
        /// deletes everything first and then inserts every current line.
        /// </summary>
        private void TaxExcModifyChallan()
        {
            int j;
            // Both deletes run before the branch, so either mode starts from an empty set of lines
            // for this challan and company.
            this.SQL = "Delete from tTaxSaleCh where SchTaxChallanNo=? and CompId='" + GeneralClass.CompID + "' ";
            this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
            this.SQL = " Delete from tExcSaleCh where SchExcChallanNo=? and CompId='" + GeneralClass.CompID + "' ";
            this.InsUpDeleCall(this.SQL, this.txtInvoice.Text);
            if (GeneralClass.CompTaxType == "PROD")
            {
                // Every grid row except the last is written, with its index as the serial, so
                // serials start at 0 on every save.
                for (j = 0; j < (this.dgvTaxDetails.RowCount - 1); j++)
                {
                    // CodeTax and CodeExcise are form members, not locals, so once the loops
                    // finish they hold the code of the last row written.
                    CodeTax = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + this.dgvTaxDetails.Rows[j].Cells[0].Value.ToString().Trim() + "' ", "mTax");
                    this.SQL = " Insert into tTaxSaleCh (CompId, SchTaxChallanNo, SchTaxSerial, SchTaxCode, SchTaxAmount, SchTaxTax, FnYrCode) values ('" + GeneralClass.CompID + "',?," + j + ",'" + CodeTax + "', " + this.dgvTaxDetails.Rows[j].Cells[1].Value + ", " + this.dgvTaxDetails.Rows[j].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "')";
                    this.InsUpDeleCall(this.SQL, this.txtInvoice.Text.Trim());
                }
                for (j = 0; j < (this.dgvExciseDetails.RowCount - 1); j++)
                {
                    CodeExcise = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + this.dgvExciseDetails.Rows[j].Cells[0].Value.ToString().Trim() + "' ", "mExcise");
                    this.SQL = " Insert into tExcSaleCh (CompId, SchExcChallanNo, SchExcSerial, SchExcCode, SchExcAmount, SchExcTax, FnYrCode) values ('" + GeneralClass.CompID + "',?," + j + ",'" + CodeExcise + "', " + this.dgvExciseDetails.Rows[j].Cells[1].Value + ", " + this.dgvExciseDetails.Rows[j].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "')";
                    this.InsUpDeleCall(this.SQL, this.txtInvoice.Text.Trim());
                }
            }
            else
            {
                // The single tax line and excise line both get serial 0, with j reused to hold
                // that value.
                j = 0;
                 CodeTax = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + this.cbTax.Text.Trim() + "' ", "mTax");
                this.SQL = " Insert into tTaxSaleCh (CompId, SchTaxChallanNo, SchTaxSerial, SchTaxCode, SchTaxAmount, SchTaxTax, FnYrCode) values ('" + GeneralClass.CompID + "',?," + j + ",'" + CodeTax + "', ?, ?,'" + GeneralClass.FnYrCode + "')";
                // The tax line stores txtTotalAmount and txtTax through its ? markers, and the
                // excise line below stores txtTotalAmount and txtExcise.
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text.Trim(), this.txtTotalAmount.Text, this.txtTax.Text);
                CodeExcise = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + this.cbExcise.Text.Trim() + "' ", "mExcise");
                this.SQL = " Insert into tExcSaleCh (CompId, SchExcChallanNo, SchExcSerial, SchExcCode, SchExcAmount, SchExcTax, FnYrCode) values ('" + GeneralClass.CompID + "',?," + j + ",'" + CodeExcise + "', ?, ?,'" + GeneralClass.FnYrCode + "') ";
                this.InsUpDeleCall(this.SQL, this.txtInvoice.Text.Trim(), this.txtTotalAmount.Text, this.txtExcise.Text);
            }
        }
    }
}
