/*
 * Lets the user pick a party through a live search list and open the source document behind a
 * ledger line. Typing in txtParty rebuilds a SQL query and shows matching parties with their net
 * balance in dgvPartyDetails. RowEnter and the Enter key on that grid store the chosen party in
 * Pname, Pplace and PCode. Double-clicking or pressing Enter on a dgvDetail line matches its
 * entry-type text against known labels and opens the matching entry form. The number to open and a
 * few mode flags are handed over through static GeneralClass fields that are set before the form
 * is created and shown.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;

namespace DRATAVIO
{
    public partial class frmPartyLedger : Form, ICommon
    {
        #region Event's

        /// <summary>
        /// Opens the document behind the current ledger line. The text in column 3 chooses the form
        /// and column 1 supplies the document number. An exact-match switch runs first, then a
        /// chain of substring tests. None of the switch labels contains any of the substrings
        /// tested afterwards, so one line opens at most one form. Labels matched by neither step do
        /// nothing.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Both cells must hold a value, otherwise the double-click is ignored. Every branch
            // below calls ToString on these two cells without checking them again.
            if (dgvDetail.CurrentRow.Cells[3].Value != null && dgvDetail.CurrentRow.Cells[1].Value != null)
            {
                // Case labels are compared with ordinal equality, so capitals, spaces and
                // punctuation must match the grid text exactly.
                switch (dgvDetail.CurrentRow.Cells[3].Value.ToString())
                {
                    // This label ends with a space, and the grid text must carry that trailing
                    // space as well to match.
                    case "Recd. Ag. GR/LR No. ":
                        {

                            frmTptBookingDocket frm = new frmTptBookingDocket();
                            // The grid holds the LR number, but the docket form is opened by
                            // booking number. The booking number is looked up for the same number
                            // within the current company and financial year, with quotes in the
                            // number doubled for the SQL literal.
                            string TransCode = GeneralClass.FindCode("Select DocBookingNo from tptBookingDocket where DocLrNo='"
                                + dgvDetail.CurrentRow.Cells[1].Value.ToString().Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode
                                + "' ", "tptBookingDocket");
                            // BillChhNoForOpen and isfromDoubleclick are static and shared by
                            // every form opened from here. Each branch sets them before Show and
                            // clears the flag afterwards. Load runs inside the first Show, so the
                            // new form sees the flag as true only during its own startup.
                            GeneralClass.BillChhNoForOpen = TransCode;
                            GeneralClass.isfromDoubleclick = true;
                            frm.MdiParent = this.MdiParent;
                            frm.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }
                    case "Received Advance":
                        {
                            // For the Logistics sub-type a received advance opens nothing.
                            if (GeneralClass.CompSubType == "Logistics")
                            {
                                break;
                            }
                            // A number with the VBK prefix is sent to the vehicle booking form.
                            // Any other number falls through to the booking form further down.
                            if (dgvDetail.CurrentRow.Cells[1].Value.ToString().StartsWith("VBK"))
                            {
                                GeneralClass.isfromDoubleclick = true;
                                frmTptVehBooking frm3 = new frmTptVehBooking();
                                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                frm3.MdiParent = this.MdiParent;
                                frm3.Show();
                                GeneralClass.isfromDoubleclick = false;
                                break;
                            }

                            // The booking form gets its number through BookingClickFired rather than
                            // BillChhNoForOpen.
                            frmTptBooking frm1 = new frmTptBooking();

                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            // BookingClickFired is called only after Show, so the form has been shown before it
                            // receives the number.
                            BookingClickFired.Invoke(dgvDetail.CurrentRow.Cells[1].Value.ToString());
                            break;
                        }

                    case "Freight Charges":
                    case "Labour Charges":
                    case "Mamul Paid":
                    case "Freight Paid":
                    case "Labour Paid":
                    case "Paid Advance":
                    case "Mamul Received":
                        {

                            // For Logistics only the "Paid Advance" and "Freight Paid" labels open
                            // the docket challan form. The other labels in this group open nothing
                            // for that sub-type.
                            if (GeneralClass.CompSubType == "Logistics")
                            {
                                if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Equals("Paid Advance") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Equals("Freight Paid"))
                                {
                                    GeneralClass.isfromDoubleclick = true;
                                    frmTptDocketChallan frm3 = new frmTptDocketChallan();
                                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                    frm3.MdiParent = this.MdiParent;
                                    frm3.Show();
                                    GeneralClass.isfromDoubleclick = false;
                                }
                                break;
                            }

                            // Outside Logistics every label in this group opens the booking form,
                            // with the number passed through BookingClickFired after Show, just as
                            // in the received-advance case.
                            frmTptBooking frm = new frmTptBooking();

                            frm.MdiParent = this.MdiParent;
                            frm.Show();
                            BookingClickFired.Invoke(dgvDetail.CurrentRow.Cells[1].Value.ToString());
                            break;
                        }

                    // Opens the docket challan form with the line's number, whatever the company
                    // sub-type.
                    case "Paid Advance(Other)":
                        {
                            GeneralClass.isfromDoubleclick = true;
                            frmTptDocketChallan frm3 = new frmTptDocketChallan();
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            frm3.MdiParent = this.MdiParent;
                            frm3.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    // Fuel purchases are opened in the same docket challan form, with the same
                    // handover as the case above.
                    case "Purchase(Fuel)":
                        {
                            GeneralClass.isfromDoubleclick = true;
                            frmTptDocketChallan frm3 = new frmTptDocketChallan();
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            frm3.MdiParent = this.MdiParent;
                            frm3.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    // These three labels open the vehicle booking form. The two freight labels
                    // differ only by a final "s", and both are accepted.
                    case "Freight/Other Charges":
                    case "Freight/Other Charge":
                    case "All Expenses":
                        {
                            GeneralClass.isfromDoubleclick = true;
                            frmTptVehBooking frm3 = new frmTptVehBooking();
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            frm3.MdiParent = this.MdiParent;
                            frm3.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }
                       
                    case "Sale":
                        {
                            // The company type decides which sale form is opened. TPT opens
                            // frmSaleBill and any other type opens frmSale. Both get the same
                            // invoice mode and number.
                            if (GeneralClass.CompType == "TPT")
                            { 
                                GeneralClass.BillChallanMode = "Invoice";
                                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                GeneralClass.isfromDoubleclick = true;
                                frmSaleBill frm3 = new frmSaleBill();
                                frm3.MdiParent = this.MdiParent;
                                frm3.Show();
                                GeneralClass.isfromDoubleclick = false;
                            }
                            else
                            {
                                GeneralClass.BillChallanMode = "Invoice";
                                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                GeneralClass.isfromDoubleclick = true;
                                frmSale frm1 = new frmSale();
                                frm1.MdiParent = this.MdiParent;
                                frm1.Show();
                                GeneralClass.isfromDoubleclick = false;
                            }


                            break;
                        }

                    // Only TPT companies open a form for this label. For other company types the
                    // case breaks without doing anything.
                    case "Sale (Others)":
                        {
                            if (GeneralClass.CompType == "TPT")
                            {
                                GeneralClass.BillChallanMode = "Invoice";
                                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                GeneralClass.isfromDoubleclick = true;
                                frmLoaderSale frm3 = new frmLoaderSale();
                                frm3.MdiParent = this.MdiParent;
                                frm3.Show();
                                GeneralClass.isfromDoubleclick = false;
                            }
                            break;
                        }

                    case "Purchase":
                        {
                            GeneralClass.BillChallanMode = "Invoice";
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.isfromDoubleclick = true;
                            frmPurchase frm1 = new frmPurchase();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    // Every voucher case follows one pattern. VoucherType is set to the label's
                    // text, PartCode to the currently selected party (PCode), and the shared
                    // voucher entry form is opened. PCode may be empty if no party has been chosen
                    // yet.
                    case "Payment":
                        {

                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Payment";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Receipt":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Receipt";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Journal":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Journal";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Journal (Tax Adjustment)":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Journal (Tax Adjustment)";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Journal (GST Inward)":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Journal (GST Inward)";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Contra":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Contra";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Credit Note":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Credit Note";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Debit Note":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Debit Note";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                }

                // Substring tests catch labels that carry extra text around these words. For
                // example, "Purchase Tax 5%" would open the purchase form here.
                if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Purchase Amount") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Purchase Tax"))
                {


                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    frmPurchase frm1 = new frmPurchase();
                    frm1.MdiParent = this.MdiParent;
                    frm1.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
                else if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale Amount") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale Tax"))
                {

                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    // The flag is cleared inside each branch after Show. The form choice depends
                    // on the company type, as in the "Sale" case above.
                    if(GeneralClass.CompType=="TPT")
                    { 
                        frmSaleBill frm3 = new frmSaleBill();
                        frm3.MdiParent = this.MdiParent;
                        frm3.Show();
                        GeneralClass.isfromDoubleclick = false;
                    }
                    else
                    {
                        frmSale frm1 = new frmSale();
                        frm1.MdiParent = this.MdiParent;
                        frm1.Show();
                        GeneralClass.isfromDoubleclick = false;
                    }
                }
                else if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale Return") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale/Ret"))
                {
                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    GeneralClass.VoucherType = "Sale Return";
                    GeneralClass.PartCode = PCode;
                    GeneralClass.isfromDoubleclick = true;
                    // The return record's type decides between the manual and the regular return
                    // form. The lookup uses the number with its quotes doubled and is restricted
                    // to the current company.
                    string Selecttext = GeneralClass.FindCode("Select SrtType from tSaleReturn Where SrtSaleRetNo='" + GeneralClass.BillChhNoForOpen.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ", "tSaleReturn");
                    if (Selecttext.Trim().Equals("Manual"))
                    {

                        frmSaleReturnManual fsra = new frmSaleReturnManual();
                        fsra.MdiParent = this.MdiParent;
                        fsra.Show();
                    }
                    else
                    {
                        frmSaleReturn fsra = new frmSaleReturn();
                        fsra.MdiParent = this.MdiParent;
                        fsra.Show();
                    }
                    GeneralClass.isfromDoubleclick = false;
                }
                else if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Purchase Return") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Pur/Ret"))
                {
                    GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    // Purchase returns set VoucherType to "Pur Return", not to the grid's label
                    // text.
                    GeneralClass.VoucherType = "Pur Return";
                    GeneralClass.PartCode = PCode;
                    GeneralClass.isfromDoubleclick = true;
                    string Selecttext = GeneralClass.FindCode("Select PrtRetType from tPurReturn Where PrtPurRetNo='" + GeneralClass.BillChhNoForOpen.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ", "tPurReturn");

                    if (Selecttext.Trim().Equals("Manual"))
                    {

                        frmPurReturnManual fpurm = new frmPurReturnManual();
                        fpurm.MdiParent = this.MdiParent;
                        fpurm.Show();
                    }
                    else
                    {
                        frmPurReturn fpurm = new frmPurReturn();
                        fpurm.MdiParent = this.MdiParent;
                        fpurm.Show();
                    }
                    GeneralClass.isfromDoubleclick = false;
                }
            }
        }

        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            // The start date is only checked against a fixed earliest date when focus leaves the
            // picker. The user gets a warning, but the value is not changed or reset.
            if (dtpBillsFrom.Value < Convert.ToDateTime("2014-04-01"))
                MessageBox.Show("Date before 01/04/2014 is not allowed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {
            // Setting Text to its current value raises no TextChanged event. Going through a
            // single space and back to empty raises it twice, and the second run searches with the
            // pattern "%", so an empty box lists every party.
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        /// <summary>
        /// Down moves focus into the search results, F2 opens the ledger form, and F8 toggles the
        /// search style. The toggle does not re-run the query; it takes effect on the next text
        /// change.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvPartyDetails.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
            else if (e.KeyData == Keys.F8)
            {
                this.PartySearchingStyle2 = !this.PartySearchingStyle2;
            }
        }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter accepts whatever party Pname holds. RowEnter refreshes Pname whenever a result
            // row is entered, so it can be the highlighted row even if the grid was never focused.
            if (e.KeyChar == '\r')
            {
                // Assigning Text raises TextChanged, which re-runs the search and may show the
                // panel again. That is why the panel is hidden only after this assignment.
                txtParty.Text = Pname;
                if (txtParty.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtParty.Focus();
                }
                else
                {
                    pnlLedger.Visible = false;
                    dtpBillsFrom.Focus();
                }
            }
        }
        
        /// <summary>
        /// Rebuilds the party query on every text change and rebinds the result grid. Any
        /// exception, such as a failed query, is swallowed, and the grid and panel keep their last
        /// state.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string TextValue;
                // By default the search is a prefix match: typing "ra" gives "ra%". Single quotes
                // are doubled so a name such as O'Neil stays inside the SQL string literal.
                TextValue = txtParty.Text.Replace("'", "''") + "%";

                if (PartySearchingStyle2)
                {
                    // With the alternate style (toggled by F8) the text may appear anywhere in the
                    // name: "ra" gives "%ra%".
                    TextValue = "%" + txtParty.Text.Replace("'", "''") + "%";
                }

                // Both settings are compared as the exact strings "False" and "True". With
                // JointMastersReqrd equal to "False", parties from every company are listed. Any
                // other value adds a filter on the current CompID.
                if (GeneralClass.JointMastersReqrd == "False")
                {
                    // The balance is (sum(PLsTotal)+sum(PLDebit)) minus
                    // (sum(PLpTotal)+sum(PLCredit)) per party. For example, 500+200-(300+100)=300
                    // shows "300 Dr", and -150 is negated to "150 Cr". A zero balance fails the >0
                    // test and shows "0 Cr". Unless VehicleLedgerShowReqrd is "True", parties with
                    // TptType 'Vehicle' are left out.
                    if (GeneralClass.VehicleLedgerShowReqrd == "True")
                        this.SQL = @" Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, 
                        PlLdgCode, Address, Mobile,   CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN 
                        Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE 
                        Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , GroupName, GstNo   from tPartyLedger 
                        Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode
                        Where party like '" + TextValue + @"' 
                        Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile, GroupName, GstNo Order by Party ";

                    else
                        this.SQL = @" Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,
                        PlLdgCode, Address, Mobile, CASE 
                        WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN 
                        Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE 
                        Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , GroupName, GstNo   from tPartyLedger 
                        Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode
                        Where party like '" + TextValue + @"' and TptType != 'Vehicle' 
                        Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile, GroupName, GstNo Order by Party ";

                }
                else
                {
                    // Same four query shapes as above, with V_ParMas.CompId limited to the current
                    // company.
                    if (GeneralClass.VehicleLedgerShowReqrd == "True")
                        this.SQL = @" Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, 
                        PlLdgCode, Address, Mobile, CASE 
                        WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN 
                        Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE 
                        Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , GroupName, GstNo   from tPartyLedger 
                        Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode
                        Where party like '" + TextValue + @"' and V_ParMas.CompId='" + GeneralClass.CompID + @"' 
                        Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile, GroupName, GstNo Order by Party ";

                    else
                        this.SQL = @" Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, 
                        PlLdgCode, Address, Mobile, CASE 
                        WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN 
                        Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE 
                        Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , GroupName, GstNo   from tPartyLedger 
                        Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode
                        Where party like '" + TextValue + @"' and TptType != 'Vehicle'  and V_ParMas.CompId='" + GeneralClass.CompID + @"' 
                        Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile, GroupName, GstNo Order by Party ";
                }

                // When nothing matches, only the panel is hidden. The grid keeps its previous data
                // source, and the column settings below still apply to it.
                DataTable dtblPartyDetails = GeneralClass.SelectionQuery(SQL);
                if (dtblPartyDetails.Rows.Count > 0)
                {
                    // An empty row is appended after the results. The grid's Enter handler reads
                    // the row above the current one, so pressing Enter on the last real party,
                    // which moves onto this row, still selects that party.
                    DataRow dr = dtblPartyDetails.NewRow();
                    dtblPartyDetails.Rows.InsertAt(dr, dtblPartyDetails.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dtblPartyDetails;
                }
                else
                {
                    pnlLedger.Visible = false;
                }
                // The select list fixes the column positions. 0 is Party, 1 Place, 2 ConPerson, 3
                // Balance, 4 PlLdgCode, 5 Address, 6 Mobile, 7 the Dr/Cr text, 8 GroupName and 9
                // GstNo. Changing the query order shifts every index used here and in the two
                // handlers below.
                dgvPartyDetails.Columns[0].Width = 421;
                dgvPartyDetails.Columns[1].Width = 115;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                // The CASE expression has no alias, so column 7 gets a header here. The numeric
                // Balance column is hidden in favour of this Dr/Cr text.
                dgvPartyDetails.Columns[7].HeaderText = "Balance";
                dgvPartyDetails.Columns[7].Width = 131;
                dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvPartyDetails.Columns["GroupName"].Visible = false;
                dgvPartyDetails.Columns["GstNo"].Visible = false;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Enter copies the party from the row above the current one into the selection fields and
        /// closes the list. Escape returns to the search box. If the current row is the first, the
        /// index becomes -1, the row lookup throws, and the catch leaves everything unchanged.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    int Rowindex;
                    // Enter is handled here on the row above the current one, which is why the
                    // search results end with the empty row appended above.
                    Rowindex = dgvPartyDetails.CurrentRow.Index - 1;
                    Pname = dgvPartyDetails.Rows[Rowindex].Cells[0].Value.ToString();
                    Pplace = dgvPartyDetails.Rows[Rowindex].Cells[1].Value.ToString();
                    PCode = dgvPartyDetails.Rows[Rowindex].Cells[4].Value.ToString();
                    // Assigning the name triggers another search, so the panel is hidden
                    // afterwards rather than before.
                    txtParty.Text = Pname;
                    pnlLedger.Visible = false;
                    dtpBillsFrom.Focus();
                }
                else if ((int)e.KeyChar == (char)Keys.Escape)
                {
                    txtParty.Focus();
                }
            }
            catch (Exception ex)
            {


            }
        }

        /// <summary>
        /// Every row the cursor enters updates the selected party and the detail labels from
        /// columns 4, 5, 6, 8 and 9. On the appended empty row each cell holds DBNull, whose
        /// ToString gives "". Pname then becomes empty, and Enter in the search box shows the "not
        /// selected" warning.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                PCode = dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value.ToString();
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgAcGroup.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[8].Value.ToString();
                lblLedgTinNo.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[9].Value.ToString();
            }
        }

        /// <summary>
        /// Escape returns to the party box and resets the type-ahead text. Enter opens the document
        /// for the row above the current one, using a smaller set of labels than the double-click
        /// handler. Any other key extends an incremental search in the current column.
        /// </summary>
        private void dgvDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == (char)Keys.Escape)
            {
                txtParty.Focus();
                searchvalue = "";
            }
            else if (e.KeyChar == '\r')
            {
                int RowIndex;
                // As in the party grid, the row above the current one is treated as the chosen
                // line.
                RowIndex = dgvDetail.CurrentRow.Index - 1;
                switch (dgvDetail.Rows[RowIndex].Cells[3].Value.ToString())
                {
                    case "Freight Charges":
                    case "Labour Charges":
                    case "Received Advance":
                    case "Mamul Paid":
                    case "Freight Paid":
                    case "Labour Paid":
                    case "Paid Advance":
                    case "Mamul Received":
                        {

                            // Here "Received Advance" shares the booking-form group and has no VBK
                            // check. Nothing opens for the Logistics sub-type.
                            if (GeneralClass.CompSubType != "Logistics")
                            {
                                frmTptBooking frm1 = new frmTptBooking();

                                frm1.MdiParent = this.MdiParent;
                                frm1.Show();
                                BookingClickFired.Invoke(dgvDetail.Rows[RowIndex].Cells[1].Value.ToString());
                            }

                            break;
                        }

                    // Unlike the double-click handler, Enter always opens frmSale for a sale,
                    // whatever the company type.
                    case "Sale":
                        {
                            GeneralClass.BillChallanMode = "Invoice";
                            GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                            GeneralClass.isfromDoubleclick = true;
                            frmSale frm1 = new frmSale();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Purchase":
                        {
                            GeneralClass.BillChallanMode = "Invoice";
                            GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                            GeneralClass.isfromDoubleclick = true;
                            frmPurchase frm1 = new frmPurchase();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Payment":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Payment";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Receipt":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Receipt";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Journal":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Journal";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Contra":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Contra";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    case "Credit Note":
                        {
                            GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Credit Note";
                            GeneralClass.PartCode = PCode;
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frm1 = new frmVoucherEntry();
                            frm1.MdiParent = this.MdiParent;
                            frm1.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                        }

                    // "Sale Return" is matched exactly here. The double-click handler uses a
                    // substring test for it instead. The same type lookup chooses the manual or
                    // regular form.
                    case "Sale Return":
                    {
                        GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                        GeneralClass.VoucherType = "Sale Return";
                        GeneralClass.PartCode = PCode;
                        GeneralClass.isfromDoubleclick = true;
                        string Selecttext = GeneralClass.FindCode("Select SrtType from tSaleReturn Where SrtSaleRetNo='" + GeneralClass.BillChhNoForOpen.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ", "tSaleReturn");
                        if (Selecttext.Trim().Equals("Manual"))
                        {

                            frmSaleReturnManual fsra = new frmSaleReturnManual();
                            fsra.MdiParent = this.MdiParent;
                            fsra.Show();
                        }
                        else
                        {
                            frmSaleReturn fsra = new frmSaleReturn();
                            fsra.MdiParent = this.MdiParent;
                            fsra.Show();
                        }
                        GeneralClass.isfromDoubleclick = false;
                        break;
                    }
                }

                // Only purchase and sale amount/tax lines are caught by substring here. Return
                // labels such as "Pur/Ret" open nothing through Enter.
                if (dgvDetail.Rows[RowIndex].Cells[3].Value.ToString().Contains("Purchase Amount") || dgvDetail.Rows[RowIndex].Cells[3].Value.ToString().Contains("Purchase Tax"))
                {


                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    frmPurchase frm1 = new frmPurchase();
                    frm1.MdiParent = this.MdiParent;
                    frm1.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
                else if (dgvDetail.Rows[RowIndex].Cells[3].Value.ToString().Contains("Sale Amount") || dgvDetail.Rows[RowIndex].Cells[3].Value.ToString().Contains("Sale Tax"))
                {

                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.BillChhNoForOpen = dgvDetail.Rows[RowIndex].Cells[1].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    frmSale frm1 = new frmSale();
                    frm1.MdiParent = this.MdiParent;
                    frm1.Show();
                    GeneralClass.isfromDoubleclick = false;
                }

                
            }
            else
            {
                try
                {
                    // Each typed character is appended to searchvalue, so typing "a" then "b"
                    // searches for "ab". The text is kept until Escape clears it.
                    this.dgvDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.searchvalue = this.searchvalue + e.KeyChar;
                    // Rows are scanned from the top. The first row whose cell in the current
                    // column contains the text, ignoring case, is selected and scrolled to the
                    // top, and the loop stops there.
                    foreach (DataGridViewRow dgvr in (IEnumerable)this.dgvDetail.Rows)
                    {
                        // A cell with no value throws on ToString. The catch ends the scan for
                        // that keystroke without changing the rows not yet reached.
                        if (dgvr.Cells[this.dgvDetail.CurrentCell.ColumnIndex].Value.ToString().ToLower().Contains(this.searchvalue.ToLower()))
                        {
                            dgvr.Selected = true;
                            this.dgvDetail.FirstDisplayedScrollingRowIndex = dgvr.Index;
                            break;
                        }
                        // Rows passed over before the match are deselected. Rows after the match
                        // keep their previous selection state.
                        dgvr.Selected = false;
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        private void txtParty_Leave(object sender, EventArgs e)
        {
        }

        private void dtpBillsTo_Enter(object sender, EventArgs e)
        {
            // Each time focus enters the end-date picker, all lines are removed from the detail
            // grid.
            dgvDetail.Rows.Clear();
        }
        #endregion

    }
}
