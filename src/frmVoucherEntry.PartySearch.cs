/*
 * Runs the party (ledger) lookup for voucher entry. Each keystroke in txtParty builds an SQL query
 * whose filter depends on the voucher type and settings in GeneralClass, and shows the matching
 * ledgers with their running balances in a grid on pnlLedger. Moving through that grid stores the
 * highlighted party in the form fields Pname, Pbalance and LedgBalForChangeTemp, and Enter in the
 * box or the grid copies them back into txtParty and txtBalance and then focuses the debit or
 * credit box. Enter in an amount box then saves the row through LedgerRowAddModify, which clears
 * the entry boxes and moves on once the debit and credit totals match.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Agent;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        /// <summary>
        /// Doubles each single quote so that a typed name such as A'B Traders becomes A''B Traders
        /// inside the quoted SQL literals built in this class. Null comes back as null, and
        /// concatenating that into a query adds nothing. The LIKE wildcards % and _ are left
        /// unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds and reruns the party search on every change to txtParty. Exactly one of the
        /// query strings below is chosen, by voucher type, by the flags AllLedgerReq and
        /// CashBankLedgerInJournalVoucherReqrd, and by whether masters are shared across companies.
        /// The result is bound to dgvPartyDetails.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Stays empty if the voucher type falls through to the default case, and is still
                // passed to SelectionQuery below.
                string str = "";
                // Used as a prefix match (Party Like 'text%'), so an empty box matches every
                // ledger that passes the other filters.
                string party = EscapeSql(txtParty.Text);
                string compId = EscapeSql(GeneralClass.CompID);

                // Every branch returns the same nine columns in the same order: Party, Place,
                // District, the numeric Balance, PlLdgCode, Address, Mobile, Tin, and an unnamed
                // Dr/Cr text balance. The grid code below indexes these positions, so any new
                // branch must keep that order.
                switch (cbVoucherType.Text)
                {
                    case "Receipt":
                    case "Receipt (Other)":
                        // When dgv1 has exactly two rows and F7 has not set AllLedgerReq, the
                        // search is narrowed to ledgers in the BANK ACCOUNTS, CASH-IN-HAND and
                        // BANK OD A/c groups. Otherwise any ledger matching the prefix is listed.
                        if (dgv1.Rows.Count == 2 && !AllLedgerReq)
                        {
                            // An exact string comparison. Only the text "False" drops the company
                            // filter; any other value, including "false" or null, takes the else
                            // branch and adds V_ParMas.CompId to the WHERE clause.
                            if (GeneralClass.JointMastersReqrd == "False")
                            {
                                // Balance is (sum(PLsTotal)+sum(PLDebit)) minus
                                // (sum(PLpTotal)+sum(PLCredit)) per grouped ledger. For example,
                                // 500+200 against 300+100 gives 300, shown as "300 Dr"; 100+0
                                // against 250+0 gives -150, negated and shown as "150 Cr". A zero
                                // balance fails the > 0 test and gets the Cr suffix.
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where  Party IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                      " Party Like '" + party + "%'" +
                                      " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }

                            else
                            {
                                // Same query as the branch above, with the extra condition that
                                // the ledger belongs to the current company (GeneralClass.CompID).
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where V_ParMas.CompId='" + compId + "' and  Party IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                      " Party Like '" + party + "%'" +
                                      " Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }
                        }

                        else
                        {
                            // No group restriction here: every ledger whose name starts with the
                            // typed text is listed.
                            if (GeneralClass.JointMastersReqrd == "False")
                            {
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where   Party Like '" + party + "%'" +
                                      " Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }

                            else
                            {
                                // Unrestricted by group, but limited to ledgers of the current
                                // company.
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where  V_ParMas.CompId='" + compId + "' and " +
                                      " Party Like '" + party + "%'" +
                                      " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }
                        }
                        break;

                    // Payment uses the same four-way choice as Receipt: cash/bank only on the
                    // two-row, non-F7 path, and the company filter unless JointMastersReqrd is
                    // "False".
                    case "Payment":
                        if (dgv1.Rows.Count == 2 && !AllLedgerReq)
                        {
                            if (GeneralClass.JointMastersReqrd == "False")
                            {
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where  Party IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                      " Party Like '" + party + "%'" +
                                      " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }

                            else
                            {
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where V_ParMas.CompId='" + compId + "' and  Party IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                      " Party Like '" + party + "%'" +
                                      " Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }
                        }

                        else
                        {
                            if (GeneralClass.JointMastersReqrd == "False")
                            {
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where  Party Like '" + party + "%'" +
                                      " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }

                            else
                            {
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where  V_ParMas.CompId='" + compId + "' and " +
                                      " Party Like '" + party + "%'" +
                                      " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }
                        }
                        break;

                    // Contra has no row-count or F7 condition, so it always lists only the cash
                    // and bank groups, with or without the company filter.
                    case "Contra":
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                  " Where  Party IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                  " Party Like '" + party + "%'" +
                                  " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                        }

                        else
                        {
                            str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                  " Where V_ParMas.CompId='" + compId + "' and  Party IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                  " Party Like '" + party + "%'" +
                                  " Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                        }
                        break;

                    // All three journal types share one query set. Cash and bank groups are
                    // excluded (Party Not IN) unless
                    // GeneralClass.CashBankLedgerInJournalVoucherReqrd is true, in which case
                    // every ledger is offered.
                    case "Journal":
                    case "Journal (Tax Adjustment)":
                    case "Journal (GST Inward)":
                        // Exclusion path: the subquery lists parties in the three cash/bank
                        // groups, and those parties are removed from the results.
                        if (!GeneralClass.CashBankLedgerInJournalVoucherReqrd)
                        {
                            if (GeneralClass.JointMastersReqrd == "False")
                            {
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where  Party Not IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c') ) and " +
                                      " Party Like '" + party + "%'" +
                                      " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }

                            else
                            {
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where  V_ParMas.CompId='" + compId + "' and  Party Not IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c') ) and " +
                                      " Party Like '" + party + "%'" +
                                      " Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";

                            }
                        }
                            
                        else
                        {
                            // Cash and bank ledgers are allowed in journals here, so only the name
                            // prefix and, when joint masters apply, the company restrict the list.
                            if (GeneralClass.JointMastersReqrd == "False")
                            {
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where  Party Like '" + party + "%'" +
                                      " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }

                            else
                            {
                                str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                      " from tPartyLedger " +
                                      " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                      " Where  V_ParMas.CompId='" + compId + "' and " +
                                      " Party Like '" + party + "%'" +
                                      " Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                            }
                        }
                        break;

                    // Debit Note always excludes the cash and bank groups; the only variation is
                    // the company filter.
                    case "Debit Note":
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                  " Where  Party Not IN(select Party from V_ParMas Where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                  " Party Like '" + party + "%'" +
                                  " Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                        }

                        else
                        {
                            // Lists PlLdgCode before the padding spaces, but the column order
                            // still matches every other branch, so the grid indexes stay valid.
                            str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode,  Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                  " Where V_ParMas.CompId='" + compId + "' and  Party Not IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                  " Party Like '" + party + "%'" +
                                  " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";

                        }
                        
                        break;

                    // Credit Note uses the same rule as Debit Note: cash and bank ledgers are
                    // never offered.
                    case "Credit Note":
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                  " Where  Party Not IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                  " Party Like '" + party + "%'" +
                                  " Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                        }

                        else
                        {
                            str = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                                  " Where V_ParMas.CompId='" + compId + "' and  Party Not IN(select Party from V_ParMas where GroupName IN ('BANK ACCOUNTS','CASH-IN-HAND','BANK OD A/c')) and " +
                                  " Party Like '" + party + "%'" +
                                  " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";

                        }
                        break;

                    // Any other voucher type, including an empty selection, shows this warning on
                    // every keystroke and leaves str empty.
                    default:
                        MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }

                DataTable dt = new DataTable();
                // SelectionQuery runs the text and returns a DataTable. The freshly created table
                // above is replaced by this result.
                dt = SelectionQuery(str);

                if (dt.Rows.Count > 0)
                {
                    // Appends one all-null row after the real results. Enter in the grid moves the
                    // selection down a row before the KeyPress handler reads it, and this extra
                    // row gives that move somewhere to go when the last real party is highlighted.
                    DataRow dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, dt.Rows.Count);

                    // The panel is shown only when at least one party matched. An empty result
                    // hides it and leaves the previous data bound to the grid.
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    // Hiding the panel does not clear dgvPartyDetails, so the column setup below
                    // still applies to whatever columns are already bound.
                    pnlLedger.Visible = false;
                }

                // Column setup uses the fixed positions of the SELECT list. If the grid has no
                // columns yet, the indexing throws and the empty catch below ends the handler
                // silently.
                dgvPartyDetails.Columns[0].Width = 505;
                dgvPartyDetails.Columns[1].Width = 111;

                // Hides the numeric Balance (3) and PlLdgCode (4). The row handlers still read
                // column 3 to fill LedgBalForChangeTemp.
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;

                // Address, Mobile and Tin stay in the row data only; dgvPartyDetails_RowEnter
                // copies them into the lblLedg labels for the highlighted row.
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;

                // The unnamed CASE column (index 8) is the visible balance text with its Dr/Cr
                // suffix, so it gets a header and right alignment here.
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 115;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Looks up the ledger code for whatever name is in the box when focus leaves it. Outside
        /// modify mode (RowEditMode false), it also fills in the amount that would balance the voucher so
        /// far.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            // Runs whenever focus leaves the box, including when it moves into the grid, so
            // CodeParty follows whatever text is present at that moment. A name that is not in
            // mLedger gets whatever FindCode returns for no match.
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + EscapeSql(txtParty.Text) + "'", "mLedger");
            if (RowEditMode==false)
            {
                // Index 0 is the debit side, as in cbType_SelectedIndexChanged. The amount entered
                // is the difference between the running totals. For example, with DrTotal 0 and
                // CrTotal 1000, a debit entry is prefilled with 1000; the opposite box is set to
                // "0.00".
                if (cbTypeDrCr.SelectedIndex == 0)
                {
                    txtDebit.Text = (CrTotal - DrTotal).ToString();
                    txtCredit.Text = "0.00";
                }
                else
                {
                    // Mirror case: with DrTotal 1000 and CrTotal 400, the credit box gets 600, the
                    // amount still needed to balance the voucher.
                    txtCredit.Text = (DrTotal - CrTotal).ToString();
                    txtDebit.Text = "0.00";
                }
            }
        }

        /// <summary>
        /// Enter accepts the party last highlighted in the grid. It uses Pname and Pbalance, set by
        /// dgvPartyDetails_RowEnter, not the partial text typed, so it relies on a grid row having
        /// been entered since the last search.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ignored for a blank or whitespace-only box, so Enter on an empty party field does
            // nothing here.
            if (e.KeyChar == (char)Keys.Enter && txtParty.Text.Trim() != "")
            { 
                txtParty.Text = Pname;
                txtBalance.Text = Pbalance;
                pnlLedger.Visible = false;

                // Sends the cursor to whichever amount box cbTypeDrCr has enabled.
                if (cbTypeDrCr.SelectedIndex == 0)
                    txtDebit.Focus();
                else 
                    txtCredit.Focus();
            }
        }

        /// <summary>
        /// Down moves into the result grid, F2 opens the ledger master form as a child of the same
        /// MDI parent, and F7 widens later searches.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger fl = new frmLedger();
                fl.MdiParent = this.MdiParent;
                fl.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerReq = true;
        }

        /// <summary>
        /// Escape abandons the grid and returns to the party box without changing Pname or the box
        /// text. F2 opens the ledger master form here too.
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
                frmLedger fl = new frmLedger();
                fl.MdiParent = this.MdiParent;
                fl.Show();
            }
        }

        /// <summary>
        /// Commits the chosen grid row into the party box, then looks up its ledger code and moves
        /// focus to the active amount box.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The grid handles Enter by moving the current row down one before this KeyPress
                // runs, so subtracting 1 returns to the row the user pressed Enter on. The blank
                // row appended in txtParty_TextChanged keeps that move possible from the last real
                // party.
                int i = dgvPartyDetails.CurrentRow.Index - 1;

                Pname = dgvPartyDetails.Rows[i].Cells[0].Value.ToString();
                // Cells 8 and 3 are the Dr/Cr text and the numeric balance. A null balance on the
                // padding row is stored as 0 rather than passed to Convert.ToDecimal.
                Pbalance = dgvPartyDetails.Rows[i].Cells[8].Value.ToString();
                LedgBalForChangeTemp = dgvPartyDetails.Rows[i].Cells[3].Value is DBNull ? 0 : Convert.ToDecimal(dgvPartyDetails.Rows[i].Cells[3].Value);

                txtParty.Text = Pname;
                txtBalance.Text = Pbalance;
                pnlLedger.Visible = false;
                // Same lookup as in txtParty_Leave, repeated here because the text has just been
                // replaced with the selected name.
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + EscapeSql(txtParty.Text) + "'", "mLedger");

                if (cbTypeDrCr.SelectedIndex == 0)
                    txtDebit.Focus();
                else
                    txtCredit.Focus();

            }
        }

        /// <summary>
        /// Keeps Pname, Pbalance and LedgBalForChangeTemp in step with the highlighted row, so
        /// Enter in txtParty can use them later. A negative RowIndex is skipped.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // On the appended blank row these cells hold DBNull, whose ToString gives an empty
                // string, so Pname and Pbalance become empty there.
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pbalance = dgvPartyDetails.Rows[e.RowIndex].Cells[8].Value.ToString();

                if (dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value is DBNull)
                    LedgBalForChangeTemp = 0;
                else
                    LedgBalForChangeTemp = Convert.ToDecimal(dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value);

                // Shows the hidden Address, Mobile and Tin columns (5 to 7) of the highlighted row
                // in the detail labels.
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }

        /// <summary>
        /// Only one amount box is editable at a time: index 0 (debit) enables txtDebit, and any
        /// other index enables txtCredit. This matches the focus choices in the party handlers.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTypeDrCr.SelectedIndex == 0)
            { 
                txtCredit.Enabled = false;
                txtDebit.Enabled = true;
            }
            else
            {
                txtDebit.Enabled = false;
                txtCredit.Enabled = true;
            }
        }

        /// <summary>
        /// Accepts only digits, control keys and a single decimal point. Enter counts as a control
        /// key, so it gets past the filter and reaches the save below.
        /// </summary>
        private void txtDebit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            // A second '.' is rejected by checking the sender's current text, so this handler
            // works for whichever TextBox is wired to it.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (e.KeyChar == (char)Keys.Enter)
            {
                // Saves the row first. AcGroupCheck then runs only for Receipt, Payment and
                // Contra, and only if the cheque panel is not showing at that point.
                LedgerRowAddModify();

                if (!panelCheque.Visible)
                {
                    if (cbVoucherType.Text == "Receipt" || cbVoucherType.Text == "Payment" || cbVoucherType.Text == "Contra")
                        AcGroupCheck();
                }
            }
        }

        /// <summary>
        /// Uses the same key filter and Enter handling as txtDebit_KeyPress, for the credit box.
        /// </summary>
        private void txtCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (e.KeyChar == (char)Keys.Enter)
            {
                LedgerRowAddModify();

                if (!panelCheque.Visible)
                {
                    if (cbVoucherType.Text == "Receipt" || cbVoucherType.Text == "Payment" || cbVoucherType.Text == "Contra")
                        AcGroupCheck();
                }
            }
        }

        /// <summary>
        /// Adds a new voucher row or, in modify mode (RowEditMode true), updates the selected one. It then
        /// clears the entry boxes and moves focus on once the voucher balances.
        /// </summary>
        private void LedgerRowAddModify()
        {
            try
            {
                // Taken before the add or modify. For Payment, a value other than 0 sends focus
                // back to the Dr/Cr selector after saving.
                rno = dgv1.Rows.Count - 1;

                // Both amount boxes must parse as decimals. Empty or non-numeric text throws, the
                // empty catch swallows it, and nothing is saved and no message appears. With valid
                // text, a party name and at least one amount above zero are required.
                if (txtParty.Text != "" && (Convert.ToDecimal(txtDebit.Text) > 0 || Convert.ToDecimal(txtCredit.Text) > 0))
                {
                    if (!RowEditMode)  LedgerRowAdd();
                    else LedgerRowModify();

                    // After a successful save the entry boxes are reset to their starting state
                    // and the party list is hidden, ready for the next line.
                    txtParty.Text = "";
                    txtDebit.Text = "0.00";
                    txtCredit.Text = "0.00";
                    txtBalance.Text = "";
                    pnlLedger.Visible = false;
                }
                else
                    MessageBox.Show("Check Ledger / Amount ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // This focus step runs whether or not the save succeeded.
                if (rno != 0 && cbVoucherType.Text == "Payment")
                    cbTypeDrCr.Focus();

                // The totals are compared as floats and must be above zero. For example, 1500 Dr
                // against 1500 Cr moves focus to the cheque number if that panel is visible, or to
                // the narration otherwise. Unequal totals leave focus where the steps above put
                // it.
                if (Convert.ToSingle(txtTotalDr.Text) > 0 && Convert.ToSingle(txtTotalDr.Text) == Convert.ToSingle(txtTotalCr.Text))
                {
                    if (panelCheque.Visible)
                        txtChNo.Focus();
                    else
                        txtNarration.Focus();
                }
            }
            catch (Exception)
            { }
        }
    }
}
