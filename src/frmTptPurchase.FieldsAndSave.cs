/*
 * Holds the purchase screen's shared state and posts a new transport purchase. SAVE checks the
 * user's save right and asks for confirmation. It then resolves the party's ledger code and state
 * and the chosen tax's code, and runs ValidationCheck. Inside one OleDb transaction kept in
 * OlTrSave, SavePartyLedger and SaveTaxExcGST post the ledger rows, then the header and one detail
 * row per grid line are written. TaxTypeOfParty picks local or central tax for the header and the
 * tax postings from the StateNo that SAVE has just loaded, and AddParams fills each statement's
 * positional parameters.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The transport purchase's fields, its constructor, RefreshForm, SAVE, ValidationCheck,
    /// SavePartyLedger and SaveTaxExcGST.
    /// </summary>
    public partial class frmTptPurchase
    {
        /// <summary>
        /// State shared by the form's event handlers: codes and station names are filled as the
        /// user leaves each field, while SAVE blanks PartyCode and reloads it from txtParty before
        /// posting.
        /// </summary>
        string SQL = "", PartyCode = "", Pcode = "", Pname = "", BalType = "", TaxCode = "", searchvalue = "";
        string CodeCategory = "", CodeConsignee = "", CodeConsignor = "", UnitCode = "", Vcode = "", BookingNoIfFromGREntry = "";
        string FrmStnCode = "", FrmStnName = "", ToStnCode = "", ToStnName = "", ToStnCode2 = "", ToStnName2 = "";
        /// <summary>
        /// StatusCheck false means a new entry; SAVE refuses to run while it is true, and
        /// RefreshForm sets it back to false.
        /// </summary>
        bool StatusCheck = false, EditingRow = false;
        int RowNo = 0, StateNo = 0;
        /// <summary>
        /// The open save transaction; SavePartyLedger and SaveTaxExcGST enlist their own commands
        /// in it, so it has to be begun before either is called.
        /// </summary>
        OleDbTransaction OlTrSave = null;
        /// <summary>
        /// dtTaxMasters is searched by TaxName in SAVE and TaxCalcBillWise and by TaxCode in
        /// SaveTaxExcGST.
        /// </summary>
        DataTable dtTaxMasters, dtParty, dtConsignee, dtConsignor, dtUnits, dtCategory, dtVehicles;

        public frmTptPurchase()
        {
            InitializeComponent();
            // The lookup data and combos are filled first; RefreshForm then resets the screen and
            // takes the next number from the series.
            fillTax();
            fillCombos();
            fillPartyCumConsignee();
            fillVehicles();
            fillConsignor();
            fillConsignee();
            RefreshForm();
        }

        /// <summary>Clears the screen for a new purchase and numbers it from the series.</summary>
        public void RefreshForm()
        {
            StatusCheck = false; EditingRow = false;
            // Only controls placed directly on the form are walked, so text boxes inside panels or
            // other containers are not cleared by this loop.
            foreach (Control c in Controls)
                if (c is TextBox) c.Text = "";
            // Amount and count boxes get "0" rather than blank because SAVE, GrandCalc and the
            // freight handlers run Convert.ToDecimal on them, which throws on an empty string.
            foreach (TextBox t in new[] { txtNoOfCase, txtRate, txtFreight, txtAdvance, txtBalance, txtTotalCase, txtTotalAmount,
                txtTotalFreight, txtTotalAdvance, txtTax, txtTaxPer, txtRound, txtGrandTotal })
                t.Text = "0";
            txtActualWeight.Text = "0.00"; txtChargedWeight.Text = "0.00"; txtTotalWeight.Text = "0.00";
            dgv1.Rows.Clear();
            dgvList.Visible = false; pnlLedger.Visible = false;
            dgvFromStation.Visible = false; dgvToStation.Visible = false; dgvToStation2.Visible = false;
            dtpReceive.Value = DateTime.Today; dtpChallan.Value = DateTime.Today; dtpGRDate.Value = DateTime.Today;
            fillSeries();
        }

        /// <summary>A purchase needs its party and at least one G.R.</summary>
        private void ValidationCheck()
        {
            // Both the text and the resolved code are needed: SAVE blanks PartyCode and refills it
            // only when txtParty names a ledger.
            if (txtParty.Text.Trim() == "" || PartyCode == "")
                throw new Exception("Party Not Selected");
            // The save loop skips the grid's last row as the blank entry row, so a count of one
            // means no G.R. line has been added.
            if (dgv1.RowCount <= 1)
                throw new Exception("No G.R. Added");
        }

        public void SAVE()
        {
            try
            {
                if (StatusCheck == false)
                {
                    // A user whose name, trimmed and upper-cased, is ADMIN skips the rights check;
                    // for anyone else Single throws when dtUsrAuthAssigned has no row, or more
                    // than one, for this form's Name, and the outer catch shows that message.
                    if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                    {
                        DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                        if (Convert.ToBoolean(dr["OpSave"]) == false)
                            throw new Exception("You Are Not Authorised To Use This Option");
                    }

                    DialogResult dlgRes = MessageBox.Show("Are you sure to Save Purchase ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRes != System.Windows.Forms.DialogResult.Yes)
                        return;

                    // PartyCode is cleared so a name with no ledger leaves it empty and
                    // ValidationCheck rejects the purchase; a ledger with no state stops the save
                    // here, since StateNo drives the local or central choice.
                    PartyCode = "";
                    OleDbCommand cmdParty = new OleDbCommand(" Select LdgCode, CrDays, BalanceType, SttNo from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party=? ", GeneralClass.con);
                    AddParams(cmdParty, txtParty.Text);
                    DataTable dt = new DataTable();
                    new OleDbDataAdapter(cmdParty).Fill(dt);
                    if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
                    {
                        PartyCode = dt.Rows[0][0].ToString();
                        BalType = dt.Rows[0][2].ToString();
                        if (dt.Rows[0]["SttNo"] is DBNull == false)
                            StateNo = Convert.ToInt32(dt.Rows[0]["SttNo"]);
                        else
                            throw new Exception("Please Select State In Ledger of " + txtParty.Text);
                    }
                    // First throws if the chosen tax name is not in dtTaxMasters, and the outer
                    // catch reports it before any transaction begins.
                    if (cbTax.Text.Trim() != "")
                        TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"].ToString()).First();

                    // Validation runs before BeginTransaction, so a rejected purchase never opens
                    // a transaction.
                    ValidationCheck();

                    OlTrSave = GeneralClass.con.BeginTransaction();
                    try
                    {
                        OleDbCommand cmd = new OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;

                        // The ledger postings run first on the same transaction; nothing is
                        // committed until Commit, so a failure in any later insert rolls them back
                        // too.
                        SavePartyLedger();
                        SaveTaxExcGST();

                        cmd.CommandText = " Insert into tptPurchase (CompId, FnYrCode, ThrPurSno, ThrPurRecvNo, ThrPurRecvDate, ThrPurInvoiceNo, ThrPurInvoiceDate, ThrPurLdgCode, " +
                            " ThrPurTotBox, ThrPurWeight, ThrPurRemarks, ThrPurTotalAmount, ThrPurTax, ThrPurRoundOff, ThrPurGrandTotal, ThrPurTaxCode, ThrPurTaxType, " +
                            " ThrPurTotalFreight, ThrPurTotalAdvance) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
                        // Values follow the nineteen columns named above in order; txtSno, the
                        // totals and the tax boxes must parse as numbers or the save rolls back.
                        AddParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, Convert.ToInt32(txtSno.Text), txtReceiveNo.Text, dtpReceive.Value.Date,
                            txtInvoiceNo.Text, dtpChallan.Value.Date, PartyCode, txtTotalCase.Text, Convert.ToDecimal(txtTotalWeight.Text), txtRemarks.Text,
                            Convert.ToDecimal(txtTotalAmount.Text), Convert.ToDecimal(txtTax.Text), Convert.ToDecimal(txtRound.Text), Convert.ToDecimal(txtGrandTotal.Text),
                            TaxCode, TaxTypeOfParty(), Convert.ToDecimal(txtTotalFreight.Text), Convert.ToDecimal(txtTotalAdvance.Text));
                        cmd.ExecuteNonQuery();

                        // Stops one short of RowCount to skip the blank entry row; each detail
                        // line is numbered from 1 by i + 1.
                        for (int i = 0; i < (dgv1.RowCount - 1); i++)
                        {
                            DataGridViewCellCollection c = dgv1.Rows[i].Cells;
                            cmd.CommandText = " Insert Into tptPurchaseDetail Values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,' ',?,?,?,?,?,?,'1900-01-01','1900-01-01','1900-01-01',?) ";
                            // Values are positional: twenty-one fill the placeholders before the
                            // blank literal, six the ones after it, and DcBookingNo the last. The
                            // grid's G.R. date must read day/month/four-digit year, or ParseExact
                            // throws and the whole save rolls back.
                            AddParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtReceiveNo.Text, i + 1, c["DcGrNo"].Value.ToString(),
                                DateTime.ParseExact(c["DcGrDate"].Value.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture), c["DcPartyCode"].Value.ToString(), c["DcVehCode"].Value.ToString(),
                                c["DcConsignorCode"].Value.ToString(), c["DcConsigneeCode"].Value.ToString(), c["DcFronStnCode"].Value.ToString(),
                                c["DcToStnCode"].Value.ToString(), c["DcToStnCode2"].Value.ToString(), c["DcCategoryCode"].Value.ToString(),
                                Convert.ToDecimal(c["DcRate"].Value), Convert.ToDecimal(c["DcAmount"].Value), Convert.ToDecimal(c["DcAdvance"].Value),
                                Convert.ToDecimal(c["DcNoOfCase"].Value), Convert.ToDecimal(c["DcActWeight"].Value), Convert.ToDecimal(c["DcChargedWeight"].Value),
                                c["DcUnitCode"].Value.ToString(), c["DcBillingOn"].Value.ToString(), c["DcPayMode"].Value.ToString(), c["DcDelvMode"].Value.ToString(),
                                c["DcType"].Value.ToString(), c["DcContainerNo"].Value.ToString(), c["DcSealNo"].Value.ToString(), c["DcBookingNo"].Value.ToString());
                            cmd.ExecuteNonQuery();

                            // A line without a booking number gets its own tptLRdetailThrPur row.
                            // A line with one marks the matching challan detail with this receive
                            // number, which makes txtGRNo_Leave skip that G.R. from then on.
                            if (c["DcBookingNo"].Value.ToString().Trim() == "")
                            {
                                cmd.CommandText = " Insert Into tptLRdetailThrPur Values (?,?,?,?,?,'',1,?) ";
                                AddParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, c["DcPartyCode"].Value.ToString(), txtReceiveNo.Text,
                                    c["DcGrNo"].Value.ToString(), c["DcBookingNo"].Value.ToString());
                            }
                            else
                            {
                                // the G.R. came from the G.R. entry's challan: mark it purchased (DeletePurchase clears it)
                                cmd.CommandText = " Update tptDocChallanDetails set tSchPurInwNo=? Where tSchLrNo=? and CompId=? ";
                                AddParams(cmd, txtReceiveNo.Text, c["DcGrNo"].Value.ToString(), GeneralClass.CompID);
                            }
                            // Runs whichever of the two statements the branch above set up.
                            cmd.ExecuteNonQuery();
                        }

                        // The form is cleared only after commit; on failure the rollback leaves
                        // the entry on screen to be corrected and saved again.
                        OlTrSave.Commit();
                        MessageBox.Show("Successfully Saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        RefreshForm();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        OlTrSave.Rollback();
                    }
                }
                else
                {
                    // A new purchase cannot be saved while the form is in modify mode.
                    throw new Exception("Running in Modify Mode");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>"Local" for a party of the company's own state, "Central" otherwise (as MODIFY decides).</summary>
        private string TaxTypeOfParty()
        {
            // Under the VAT pattern the tax's own name decides, and a name starting with VAT is
            // local; otherwise the party's state number loaded by SAVE is compared with the
            // company's.
            if (GeneralClass.TaxPattern.Equals("VAT"))
                return cbTax.Text.Trim().StartsWith("VAT") ? "Local" : "Central";
            return GeneralClass.MainCompanyStateNo.Equals(StateNo) ? "Local" : "Central";
        }

        /// <summary>
        /// The bill's party is credited with the grand total (and its bill-by-bill entry); the
        /// round off goes to the round-off ledger, as the general transport purchase posts them.
        /// </summary>
        private void SavePartyLedger()
        {
            // Ledger dates are written as year-month-day text.
            string FormatedDate = dtpReceive.Value.ToString("yyyy-MM-dd");
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // The party's grand total sits in the seventh value, before the three zero columns.
            cmd.CommandText = " Insert into tPartyLedger values (?,'Purchase',?,?,?,?,?,?,0,0,0,?) ";
            AddParams(cmd, GeneralClass.CompID, PartyCode, txtInvoiceNo.Text.Trim(), txtReceiveNo.Text, txtReceiveNo.Text, FormatedDate,
                Convert.ToDecimal(txtGrandTotal.Text), GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            // The bill-by-bill row repeats the grand total as the amount to adjust. Its narration
            // is the invoice number, " Dt. " and the challan date's day, month and year joined by
            // hyphens without zero padding (day 5 gives 5, not 05).
            cmd.CommandText = " Insert into tParLedgBillAdjust values (?,'Purchase',?,?,?,?,?,?,0,?,' ',?,?,?,?) ";
            AddParams(cmd, GeneralClass.CompID, PartyCode, txtInvoiceNo.Text.Trim(), txtReceiveNo.Text, txtReceiveNo.Text, FormatedDate,
                Convert.ToDecimal(txtGrandTotal.Text), txtInvoiceNo.Text + " Dt. " + dtpChallan.Value.Day + "-" + dtpChallan.Value.Month + "-" + dtpChallan.Value.Year,
                dtpChallan.Value.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, Convert.ToDecimal(txtGrandTotal.Text), dtpChallan.Value.ToString("yyyy-MM-dd"));
            cmd.ExecuteNonQuery();

            // The round off goes in the value after the three zeros, the opposite slot from the
            // party's grand total, and keeps its sign, so a negative round off posts as negative.
            cmd.CommandText = " Insert into tPartyLedger values (?,'Round Off',?,?,?,?,?,0,0,0,?,?) ";
            AddParams(cmd, GeneralClass.CompID, GeneralClass.RoundOffLedgerCode, txtInvoiceNo.Text.Trim(), txtReceiveNo.Text, txtReceiveNo.Text, FormatedDate,
                Convert.ToDecimal(txtRound.Text), GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The bill's one tax (cbTax): the freight goes to the tax's purchase-amount ledger and the
        /// tax to its tax ledgers (halved between the two local ledgers, whole to the central one),
        /// and the tax line is kept in tTaxPurTpt.
        /// </summary>
        private void SaveTaxExcGST()
        {
            // With no tax chosen there are no tax postings and no tTaxPurTpt row.
            if (TaxCode == "") return;
            DataRow r = dtTaxMasters.AsEnumerable().Where(p => p["TaxCode"].ToString() == TaxCode).First();
            string FormatedDate = dtpReceive.Value.ToString("yyyy-MM-dd");
            // Freight is the taxable amount; tax is the figure TaxCalcBillWise already put in
            // txtTax.
            decimal freight = Convert.ToDecimal(txtTotalFreight.Text), tax = Convert.ToDecimal(txtTax.Text);
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // A local bill posts three rows: freight to the Amount ledger and half the tax each to
            // the Tax and CgstTaxCode ledgers. A central bill posts two: freight to IgstAmtCode
            // and the whole tax to IgstTaxCode. Halves are not rounded, so a tax of 180.05 posts
            // 90.025 twice.
            var posts = TaxTypeOfParty() == "Local"
                ? new[] { Tuple.Create("Purchase Amount", r["Amount"].ToString(), freight), Tuple.Create("Purchase Tax", r["Tax"].ToString(), tax / 2), Tuple.Create("Purchase Tax", r["CgstTaxCode"].ToString(), tax / 2) }
                : new[] { Tuple.Create("Purchase Amount", r["IgstAmtCode"].ToString(), freight), Tuple.Create("Purchase Tax", r["IgstTaxCode"].ToString(), tax) };
            foreach (var p in posts)
            {
                cmd.CommandText = " Insert into tPartyLedger values (?,?,?,?,?,?,?,0,0,0,?,?) ";
                // The second value is the posting's kind, then the tax code and a trailing space;
                // the amount sits after the three zero columns.
                AddParams(cmd, GeneralClass.CompID, p.Item1 + " " + TaxCode + " ", p.Item2, txtInvoiceNo.Text.Trim(), txtReceiveNo.Text, txtReceiveNo.Text, FormatedDate, p.Item3, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = " Insert into tTaxPurTpt (CompId, FnYrCode, ThrPurRecvNo, ThrPurTaxCode, ThrPurTaxOnAmt, ThrPurTaxAmt) values (?,?,?,?,?,?) ";
            AddParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtReceiveNo.Text, TaxCode, freight, tax);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// OleDb binds parameters by position, not by name, so each ? takes the next value in
        /// order. Clearing first lets one command be reused for several statements, and a null
        /// value is sent as an empty string.
        /// </summary>
        private static void AddParams(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v ?? "");
        }
    }
}
