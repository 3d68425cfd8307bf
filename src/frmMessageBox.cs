/*
 * Runs one modal dialog that serves several unrelated prompts, picking its single visible tab at
 * load time from the string in ClassForLocVar.MessageBoxCallType. The load handler removes the
 * other tab pages, then fills the kept tab's combos, grid or text boxes from SQL queries built
 * with GeneralClass settings. Most handlers pass their result back by writing static fields on
 * ClassForLocVar before closing, so callers read those fields after the dialog returns. The GR
 * printing tab loads a Crystal Reports file once per copy and prints or exports it to PDF.
 * ProcessCmdKey routes F5 and Ctrl shortcuts to the form's command methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmMessageBox : Form, ICommon
    {
        IContainer components = null;
        /// <summary>
        /// Shared query buffer; each fill method overwrites it before calling
        /// GeneralClass.SelectionQuery, so its value is only meaningful immediately after
        /// assignment.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// Kept after fillLedgers so cbFuelLedger_KeyDown can map the chosen party name back to its
        /// LdgCode, because the combo holds only names.
        /// </summary>
        DataTable dtExpCreditrLedgers = null;
        /// <summary>
        /// Category rows loaded by fillCombosForGrCategoriesAdd; cbCategory shows only the Category
        /// column (index 1), so this table is where a name's CatCode can be found.
        /// </summary>
        DataTable dtCategorysForGrCatAdd = null;
        /// <summary>
        /// Unit rows loaded by fillCombosForGrCategoriesAdd; cbUnit shows only column 0 (Unit), and
        /// UntCode stays here.
        /// </summary>
        DataTable dtUnitsForGrCatAdd = null;
        /// <summary>
        /// Field-staff ledgers loaded by fillStaffForSaleInc; cbStaff lists only the Party names
        /// from this table.
        /// </summary>
        DataTable dtStaffForInc = null;
        /// <summary>
        /// Report connection settings, filled in only by the "Sale Bill Printing" branch of the
        /// load handler.
        /// </summary>
        CrystalDecisions.Shared.ConnectionInfo inf = new CrystalDecisions.Shared.ConnectionInfo();
        public frmMessageBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs before the focused control sees the key, so the mapped shortcuts (for example
        /// Ctrl+X) trigger the form commands instead of reaching a text box. Returning true marks
        /// the key as handled. Unmatched keys fall through to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
        /// <summary>
        /// Each named case removes eight of the nine tab pages, leaving only its own. The default
        /// case removes none, so an unrecognised call type shows every tab. DisplayForm does not
        /// set MessageBoxCallType, so whatever value is current when the form loads decides the
        /// layout.
        /// </summary>
        private void frmMessageBox_Load(object sender, EventArgs e)
        {
            switch (ClassForLocVar.MessageBoxCallType)
            {
                case "Confirmation":
                    tabControl1.TabPages.Remove(tbPgCashRecvd);
                    tabControl1.TabPages.Remove(tbPgStudio);
                    tabControl1.TabPages.Remove(tbPgReplaceRecdFromCust);
                    tabControl1.TabPages.Remove(tbPgTptChallanFuelLeder);
                    tabControl1.TabPages.Remove(tbPgTptGrPrinting);
                    tabControl1.TabPages.Remove(tbPgGrAddCategories);
                    tabControl1.TabPages.Remove(tbPgSalePrinting);
                    tabControl1.TabPages.Remove(tbPgSaleIncentive);
                    break;
                case "Cash Received":
                    tabControl1.TabPages.Remove(tbPgConfirmation);
                    tabControl1.TabPages.Remove(tbPgReplaceRecdFromCust);
                    tabControl1.TabPages.Remove(tbPgStudio);
                    tabControl1.TabPages.Remove(tbPgTptChallanFuelLeder);
                    tabControl1.TabPages.Remove(tbPgTptGrPrinting);
                    tabControl1.TabPages.Remove(tbPgGrAddCategories);
                    tabControl1.TabPages.Remove(tbPgSalePrinting);
                    tabControl1.TabPages.Remove(tbPgSaleIncentive);
                    // Grand total must be set before cash received: assigning txtCashReceived
                    // fires its TextChanged handler, which parses txtGrandTotal. With both equal
                    // the balance works out to zero, and the next line writes it in two-decimal
                    // form.
                    txtGrandTotal.Text = ClassForLocVar.SaleGrandTotal.ToString();
                    txtCashReceived.Text = ClassForLocVar.SaleGrandTotal.ToString();
                    txtCreditBalance.Text = "0.00";

                    break;
                case "Replacement Recd From Customer":
                    tabControl1.TabPages.Remove(tbPgCashRecvd);
                    tabControl1.TabPages.Remove(tbPgConfirmation);
                    tabControl1.TabPages.Remove(tbPgStudio);
                    tabControl1.TabPages.Remove(tbPgTptChallanFuelLeder);
                    tabControl1.TabPages.Remove(tbPgTptGrPrinting);
                    tabControl1.TabPages.Remove(tbPgGrAddCategories);
                    tabControl1.TabPages.Remove(tbPgSalePrinting);
                    tabControl1.TabPages.Remove(tbPgSaleIncentive);

                    break;
                case "Studio":
                    tabControl1.TabPages.Remove(tbPgCashRecvd);
                    tabControl1.TabPages.Remove(tbPgConfirmation);
                    tabControl1.TabPages.Remove(tbPgReplaceRecdFromCust);
                    tabControl1.TabPages.Remove(tbPgTptChallanFuelLeder);
                    tabControl1.TabPages.Remove(tbPgTptGrPrinting);
                    tabControl1.TabPages.Remove(tbPgGrAddCategories);
                    tabControl1.TabPages.Remove(tbPgSalePrinting);
                    tabControl1.TabPages.Remove(tbPgSaleIncentive);
                    break;
                case "Tpt Challan Fuel Ledger":
                    tabControl1.TabPages.Remove(tbPgCashRecvd);
                    tabControl1.TabPages.Remove(tbPgConfirmation);
                    tabControl1.TabPages.Remove(tbPgStudio);
                    tabControl1.TabPages.Remove(tbPgReplaceRecdFromCust);
                    tabControl1.TabPages.Remove(tbPgTptGrPrinting);
                    tabControl1.TabPages.Remove(tbPgGrAddCategories);
                    tabControl1.TabPages.Remove(tbPgSalePrinting);
                    tabControl1.TabPages.Remove(tbPgSaleIncentive);
                    // The combo must be filled before its Text is set; a name that matches an item
                    // then becomes the selection, which cbFuelLedger_KeyDown requires
                    // (SelectedIndex >= 0).
                    fillLedgers();
                    cbFuelLedger.Text = ClassForLocVar.FuelLedgerNameTpt;
                    txtFuelAmount.Text = ClassForLocVar.FuelAmountTpt.ToString();
                    break;
                case "Tpt GR Printing":
                    tabControl1.TabPages.Remove(tbPgCashRecvd);
                    tabControl1.TabPages.Remove(tbPgConfirmation);
                    tabControl1.TabPages.Remove(tbPgStudio);
                    tabControl1.TabPages.Remove(tbPgReplaceRecdFromCust);
                    tabControl1.TabPages.Remove(tbPgTptChallanFuelLeder);
                    tabControl1.TabPages.Remove(tbPgGrAddCategories);
                    tabControl1.TabPages.Remove(tbPgSalePrinting);
                    tabControl1.TabPages.Remove(tbPgSaleIncentive);
                    break;
                case "Tpt GR Add Categories":
                    tabControl1.TabPages.Remove(tbPgCashRecvd);
                    tabControl1.TabPages.Remove(tbPgConfirmation);
                    tabControl1.TabPages.Remove(tbPgStudio);
                    tabControl1.TabPages.Remove(tbPgReplaceRecdFromCust);
                    tabControl1.TabPages.Remove(tbPgTptChallanFuelLeder);
                    tabControl1.TabPages.Remove(tbPgTptGrPrinting);
                    tabControl1.TabPages.Remove(tbPgSalePrinting);
                    tabControl1.TabPages.Remove(tbPgSaleIncentive);
                    fillCombosForGrCategoriesAdd();
                    txtNoOfCase.Text = "0";
                    txtActualWeight.Text = "0";
                    txtChargedWeight.Text = "0";
                    // The booking number has to be in txtBookingNo before fillGridGrCategoriesAdd
                    // runs, because that query filters on this text box.
                    txtBookingNo.Text = GeneralClass.repvar;
                    fillGridGrCategoriesAdd();
                    break;
                case "Sale Bill Printing":
                    tabControl1.TabPages.Remove(tbPgCashRecvd);
                    tabControl1.TabPages.Remove(tbPgConfirmation);
                    tabControl1.TabPages.Remove(tbPgStudio);
                    tabControl1.TabPages.Remove(tbPgReplaceRecdFromCust);
                    tabControl1.TabPages.Remove(tbPgTptChallanFuelLeder);
                    tabControl1.TabPages.Remove(tbPgGrAddCategories);
                    tabControl1.TabPages.Remove(tbPgTptGrPrinting);
                    tabControl1.TabPages.Remove(tbPgSaleIncentive);

                    // Index 0 refers to an item already in the combo; "BUNDLE" is only appended
                    // below when bundles are enabled.
                    cbPrintStyle.SelectedIndex = 0;
                    cbPrintStyle.Enabled = true;
                    if (GeneralClass.BundleReqrd == "True")
                    {
                        cbPrintStyle.Items.Add("BUNDLE");

                        // Looks for a BUNDLE row for this invoice in the current company and
                        // financial year. If one exists, the print style is locked to BUNDLE and
                        // BundlePrintForMsgBox becomes true. Every other path, including a null
                        // result or bundles being switched off, sets it false.
                        SQL = " Select SalInvoiceNo from tSaleBundleDetail Where SalInvoiceNo='" + (GeneralClass.repvar ?? "").Replace("'", "''") + "'" +
                              " and sbBundleType='BUNDLE' and CompId='" + GeneralClass.CompID + "'" +
                              " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        DataTable dt = GeneralClass.SelectionQuery(SQL);
                        if (dt != null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                ClassForLocVar.BundlePrintForMsgBox = true;
                                cbPrintStyle.Text = "BUNDLE";
                                cbPrintStyle.Enabled = false;
                            }
                            else
                                ClassForLocVar.BundlePrintForMsgBox = false;
                        }
                        else
                            ClassForLocVar.BundlePrintForMsgBox = false;
                    }
                    else
                        ClassForLocVar.BundlePrintForMsgBox = false;
                    inf.ServerName = GeneralClass.ServerNameReport;
                    inf.DatabaseName = GeneralClass.DataBaseName;
                    inf.UserID = GeneralClass.DataBaseUser;
                    inf.Password = GeneralClass.DataBasePassword;
                    break;
                case "Sale Incentive":
                    tabControl1.TabPages.Remove(tbPgCashRecvd);
                    tabControl1.TabPages.Remove(tbPgConfirmation);
                    tabControl1.TabPages.Remove(tbPgStudio);
                    tabControl1.TabPages.Remove(tbPgReplaceRecdFromCust);
                    tabControl1.TabPages.Remove(tbPgTptGrPrinting);
                    tabControl1.TabPages.Remove(tbPgGrAddCategories);
                    tabControl1.TabPages.Remove(tbPgSalePrinting);
                    tabControl1.TabPages.Remove(tbPgTptChallanFuelLeder);
                    // Order matters: txtTotalIncentive is first zeroed and then replaced by
                    // fillStaffWiseIncDataOld with the total of the saved rows. For an invoice
                    // with no saved rows it stays 0.00.
                    fillStaffForSaleInc();
                    txtIncentiveAmount.Text = "0.00";
                    txtIncentivePer.Text = "0.00";
                    txtTotalIncentive.Text = "0.00";
                    fillStaffWiseIncDataOld();
                    txtGrandTotalInc.Text = ClassForLocVar.SaleGrandTotal.ToString();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Reloads the staff incentive rows already saved for invoice GeneralClass.repvar, joining
        /// mLedger for each staff name, in Serial order. Grid rows are addressed by loop index, so
        /// the grid is assumed to be empty on entry. The total is summed from the amount cells and
        /// rounded to two places, e.g. 150.50 + 49.50 shows as 200.00.
        /// </summary>
        private void fillStaffWiseIncDataOld()
        {
            SQL = " Select Serial, Party as MR, SalMrIncPer, SalMrIncAmt, SalMrCodeInc from tSaleDetailStaffWiseInc "
                       + " Join mLedger on tSaleDetailStaffWiseInc.SalMrCodeInc=mLedger.LdgCode "
                       + " Where SalInvoiceNo='" + (GeneralClass.repvar ?? "").Replace("'", "''") + "'  "
                       + " and tSaleDetailStaffWiseInc.CompId='" + GeneralClass.CompID + "'"
                       + " and tSaleDetailStaffWiseInc.FnYrCode='" + GeneralClass.FnYrCode + "' "
                       + " Order by Serial ";
            DataTable dt1 = GeneralClass.SelectionQuery(SQL);
            decimal dcTotal = 0;
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                dgvIncentive.Rows.Add();
                dgvIncentive.Rows[i].Cells["DcSrNo"].Value = i + 1;
                dgvIncentive.Rows[i].Cells["DcStaff"].Value = dt1.Rows[i]["MR"].ToString();
                dgvIncentive.Rows[i].Cells["DcIncentivePer"].Value = dt1.Rows[i]["SalMrIncPer"].ToString();
                dgvIncentive.Rows[i].Cells["DcIncentiveAmount"].Value = dt1.Rows[i]["SalMrIncAmt"].ToString();
                dgvIncentive.Rows[i].Cells["DcLdgCode"].Value = dt1.Rows[i]["SalMrCodeInc"].ToString();
                dcTotal += Convert.ToDecimal(dgvIncentive.Rows[i].Cells["DcIncentiveAmount"].Value);
            }
            txtTotalIncentive.Text = Math.Round(dcTotal, 2).ToString();
        }
        /// <summary>
        /// When JointMastersReqrd is "True" the staff list is limited to the current company;
        /// otherwise it covers every company. The warning is shown when no staff ledger is found.
        /// </summary>
        private void fillStaffForSaleInc()
        {
            int cntRow = 0;
            if (GeneralClass.JointMastersReqrd == "True")
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName='SUNDRY CREDITORS (FIELD STAFF)' and CompId='" + GeneralClass.CompID + "' Order By Party ";
            else
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName='SUNDRY CREDITORS (FIELD STAFF)' Order By Party ";
            dtStaffForInc = new DataTable();
            dtStaffForInc = GeneralClass.SelectionQuery(SQL);
            cbStaff.Items.Clear();
            cntRow = 0;
            if (dtStaffForInc.Rows.Count > 0)
            {
                while (cntRow < dtStaffForInc.Rows.Count)
                {
                    cbStaff.Items.Add(dtStaffForInc.Rows[cntRow][0].ToString());
                    cntRow += 1;
                }
            }
            else
                MessageBox.Show("No Staff Master Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Rebuilds the GR category grid from the saved docket detail for the booking in
        /// txtBookingNo, joining category and unit names. The codes go into their own cells next to
        /// the names. Rows are numbered 1..n by position, not by DocSerial.
        /// </summary>
        private void fillGridGrCategoriesAdd()
        {
            SQL = " Select DocSerial as Sr, DocBookingNo as BookingNo, Category, DocNoOfCase as NoOfBox, DocActualWeight as ActualWt, " +
                  " DocChargedWeight as ChargedWt, Unit, DocCatCode as CatCode, DocUntCode as UntCode from tptBookingDocketDetail " +
                  " Join mCategory on tptBookingDocketDetail.DocCatCode=mCategory.CatCode " +
                  " Join mUnit on tptBookingDocketDetail.DocUntCode=mUnit.UntCode " +
                  " Where DocBookingNo='" + txtBookingNo.Text.Replace("'", "''") + "'" +
                  " and tptBookingDocketDetail.CompId='" + GeneralClass.CompID + "'" +
                  " and  tptBookingDocketDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By DocSerial ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgv1GrCategoriesAdd.Rows.Add();
                dgv1GrCategoriesAdd.Rows[i].Cells["DcSr"].Value = i + 1;
                dgv1GrCategoriesAdd.Rows[i].Cells["DcBookingNo"].Value = dt.Rows[i]["BookingNo"].ToString();
                dgv1GrCategoriesAdd.Rows[i].Cells["DcCategory"].Value = dt.Rows[i]["Category"].ToString();
                dgv1GrCategoriesAdd.Rows[i].Cells["DcNoOfBox"].Value = dt.Rows[i]["NoOfBox"].ToString();
                dgv1GrCategoriesAdd.Rows[i].Cells["DcActualWeight"].Value = dt.Rows[i]["ActualWt"].ToString();
                dgv1GrCategoriesAdd.Rows[i].Cells["DcChargedWeight"].Value = dt.Rows[i]["ChargedWt"].ToString();
                dgv1GrCategoriesAdd.Rows[i].Cells["DcUnit"].Value = dt.Rows[i]["Unit"].ToString();
                dgv1GrCategoriesAdd.Rows[i].Cells["DcCategoryCode"].Value = dt.Rows[i]["CatCode"].ToString();
                dgv1GrCategoriesAdd.Rows[i].Cells["DcUnitCode"].Value = dt.Rows[i]["UntCode"].ToString();
            }
        }
        /// <summary>
        /// The two lookups test the flag differently: units are limited to the company only when it
        /// is "True", and categories are left unfiltered only when it is "False". Any other value
        /// therefore gives all units but company-only categories. Only cbCategory receives a
        /// default selection.
        /// </summary>
        private void fillCombosForGrCategoriesAdd()
        {
            int cntRow = 0;
            if (GeneralClass.JointMastersReqrd == "True")
                SQL = " Select Unit, UntCode from mUnit Where CompId='" + GeneralClass.CompID + "' Order by unit ";
            else
                SQL = " Select Unit, UntCode from mUnit Order by unit ";
            dtUnitsForGrCatAdd = new DataTable();
            dtUnitsForGrCatAdd = GeneralClass.SelectionQuery(SQL);
            cbUnit.Items.Clear();
            cntRow = 0;
            if (dtUnitsForGrCatAdd.Rows.Count > 0)
            {
                while (cntRow < dtUnitsForGrCatAdd.Rows.Count)
                {
                    cbUnit.Items.Add(dtUnitsForGrCatAdd.Rows[cntRow][0].ToString());
                    cntRow += 1;
                }
            }
            else
                MessageBox.Show("No Unit Master Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CatCode, Category from mCategory Order by Category ";
            else
                SQL = " Select CatCode, Category from mCategory Where CompId='" + GeneralClass.CompID + "' Order by Category ";
            dtCategorysForGrCatAdd = new DataTable();
            dtCategorysForGrCatAdd = GeneralClass.SelectionQuery(SQL);
            cbCategory.Items.Clear();
            cntRow = 0;
            if (dtCategorysForGrCatAdd.Rows.Count > 0)
            {
                while (cntRow < dtCategorysForGrCatAdd.Rows.Count)
                {
                    cbCategory.Items.Add(dtCategorysForGrCatAdd.Rows[cntRow][1].ToString());
                    cntRow += 1;
                }
                cbCategory.SelectedIndex = 0;
            }
            else
                MessageBox.Show("No Category Master Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Allows digits, control keys and a single '.', and caps the part after the point at two
        /// digits while the caret sits after the point. Example: with "12.34" and the caret at the
        /// end, a '5' is blocked; with the caret at position 1, the digit is accepted and gives
        /// "152.34".
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;

            string text = (sender as TextBox).Text;

            string[] split = text.Split(new Char[] { '.' });

            int selectionIndex = (sender as TextBox).SelectionStart;

            if (!Char.IsControl(e.KeyChar) && text.IndexOf('.') < selectionIndex && split.Length > 1 && split[1].Length == 2)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// A box left blank is turned into "0" so later decimal conversions of these fields receive
        /// a number.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox thisTextBox = sender as TextBox;
            thisTextBox.Name = (sender as TextBox).Name;
            thisTextBox.Text = (sender as TextBox).Text;
            if (thisTextBox.Text.Trim() == "")
                thisTextBox.Text = "0";
        }
        /// <summary>
        /// Loads general-type sundry creditor ledgers for the fuel ledger combo, filtering by
        /// company only when JointMastersReqrd is "True". The table is kept for the name-to-code
        /// lookup on Enter.
        /// </summary>
        private void fillLedgers()
        {
            if (GeneralClass.JointMastersReqrd == "True")
                SQL = @" Select Party, LdgCode from V_ParMas Where CompID='" + GeneralClass.CompID + "' and "
                        + " GroupName IN ('SUNDRY CREDITORS')  AND TptType='General' "
                        + " Order By Party ";
            else
                SQL = @" Select Party, LdgCode from V_ParMas Where GroupName IN ('SUNDRY CREDITORS')  AND TptType='General' "
                        + " Order By Party ";
            dtExpCreditrLedgers = GeneralClass.SelectionQuery(SQL);
            cbFuelLedger.Items.Clear();
            int cntRow = 0;
            while (cntRow < dtExpCreditrLedgers.Rows.Count)
            {
                cbFuelLedger.Items.Add(dtExpCreditrLedgers.Rows[cntRow][0].ToString());
                cntRow += 1;
            }
        }
        /// <summary>
        /// Builds a new instance, puts the text in lblMessage and shows it modally. The yes/no
        /// choice itself is passed back through ClassForLocVar.YesNoCancelFromMsgBox by the button
        /// handlers, not through the returned value.
        /// </summary>
        public static DialogResult DisplayForm(string text)
        {
            frmMessageBox mb = new frmMessageBox();
            mb.lblMessage.Text = text;
            return mb.ShowDialog();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            ClassForLocVar.YesNoCancelFromMsgBox = "YES";
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            ClassForLocVar.YesNoCancelFromMsgBox = "NO";
            Close();
        }

        /// <summary>
        /// Blank text is replaced by "0", which raises this handler again for the new value.
        /// Unparsable text counts as zero through TryParse. Example: a grand total of 1000 with 250
        /// received shows a credit balance of 750.00.
        /// </summary>
        private void txtCashReceived_TextChanged(object sender, EventArgs e)
        {
            if (txtCashReceived.Text.Trim() == "")
                txtCashReceived.Text = "0";
            decimal dcCashRecd;
            decimal.TryParse(txtCashReceived.Text, out dcCashRecd);
            txtCreditBalance.Text = Math.Round(Convert.ToDecimal(txtGrandTotal.Text) - dcCashRecd, 2).ToString();
        }

        /// <summary>
        /// Enter commits the amount. Cash equal to the grand total is accepted (balance 0). More
        /// than the total shows a message and keeps the dialog open. Unlike the TextChanged
        /// handler, this uses Convert.ToDecimal, so non-numeric text raises an exception here
        /// instead of counting as zero.
        /// </summary>
        private void txtCashReceived_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (txtCashReceived.Text.Trim() == "")
                    txtCashReceived.Text = "0";
                txtCreditBalance.Text = Math.Round(Convert.ToDecimal(txtGrandTotal.Text) - Convert.ToDecimal(txtCashReceived.Text), 2).ToString();
                if (Convert.ToDecimal(txtCashReceived.Text) > Convert.ToDecimal(txtGrandTotal.Text))
                    MessageBox.Show("You Can not Receive more than Grand Total ");
                else
                {
                    ClassForLocVar.SaleCashReceived = Convert.ToDecimal(txtCashReceived.Text);
                    Close();
                }
            }
        }

        /// <summary>
        /// Only Enter in the receiver name box commits this tab: each checkbox becomes a 1/0 flag,
        /// both names are copied, and the dialog closes.
        /// </summary>
        private void txtReceiverName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (chbWarrantyCard.Checked)
                    ClassForLocVar.MsgRepWarrantyCard = 1;
                else
                    ClassForLocVar.MsgRepWarrantyCard = 0;

                if (chbBillCopy.Checked)
                    ClassForLocVar.MsgRepBillCopy = 1;
                else
                    ClassForLocVar.MsgRepBillCopy = 0;

                if (chbServiceBuyReport.Checked)
                    ClassForLocVar.MsgRepServiceBuyRep = 1;
                else
                    ClassForLocVar.MsgRepServiceBuyRep = 0;

                if (chbDisttBillCopy.Checked)
                    ClassForLocVar.MsgRepDisttBillCopy = 1;
                else
                    ClassForLocVar.MsgRepDisttBillCopy = 0;

                if (chbBatteryTestReport.Checked)
                    ClassForLocVar.MsgRepBatteryTestReport = 1;
                else
                    ClassForLocVar.MsgRepBatteryTestReport = 0;

                ClassForLocVar.MsgRepDepositorName = txtDepositorName.Text;
                ClassForLocVar.MsgRepReceiverName = txtReceiverName.Text;
                Close();
            }
        }
        /// <summary>
        /// All 19 flags are reset to 0 before the checked ones are set to 1. The ClassForLocVar
        /// fields are static, so without the reset a value from an earlier use of the dialog would
        /// remain.
        /// </summary>
        private void btnOkStudio_Click(object sender, EventArgs e)
        {
            ClassForLocVar.CardDataType = 0; ClassForLocVar.DvcDataType = 0; ClassForLocVar.CardAndDvcDataType = 0;
            ClassForLocVar.RepairDataType = 0; ClassForLocVar.DubbingWorkOrder = 0; ClassForLocVar.CastingWorkOrder = 0;
            ClassForLocVar.HighlightWorkOrder = 0; ClassForLocVar.DirectWorkOrder = 0; ClassForLocVar.HdOutput = 0;
            ClassForLocVar.DvdOutPut = 0; ClassForLocVar.HdAndDvdOutPut = 0; ClassForLocVar.OnlyPdOutPut = 0;
            ClassForLocVar.DvdAndPdOutPut = 0; ClassForLocVar.OtherOutPut = 0; ClassForLocVar.WhatsAppDataSource = 0;
            ClassForLocVar.MailDataSource = 0; ClassForLocVar.PaperDataSource = 0; ClassForLocVar.OtherDataSource = 0;
            ClassForLocVar.DataCollectionBySelfPD = 0;

            if (chbCardDataType.Checked) ClassForLocVar.CardDataType = 1;
            if (chbDvcDataType.Checked) ClassForLocVar.DvcDataType = 1;
            if (chbCardAndDvcDataType.Checked) ClassForLocVar.CardAndDvcDataType = 1;
            if (chbRepairDataType.Checked) ClassForLocVar.RepairDataType = 1;
            if (chbDubbingWorkOrder.Checked) ClassForLocVar.DubbingWorkOrder = 1;
            if (chbCastingWorkOrder.Checked) ClassForLocVar.CastingWorkOrder = 1;
            if (chbHighlightWorkOrder.Checked) ClassForLocVar.HighlightWorkOrder = 1;
            if (chbDirectWorkOrder.Checked) ClassForLocVar.DirectWorkOrder = 1;
            if (chbHdOutput.Checked) ClassForLocVar.HdOutput = 1;
            if (chbDvdOutPut.Checked) ClassForLocVar.DvdOutPut = 1;
            if (chbHdAndDvdOutPut.Checked) ClassForLocVar.HdAndDvdOutPut = 1;
            if (chbOnlyPdOutPut.Checked) ClassForLocVar.OnlyPdOutPut = 1;
            if (chbDvdAndPdOutPut.Checked) ClassForLocVar.DvdAndPdOutPut = 1;
            if (chbOtherOutPut.Checked) ClassForLocVar.OtherOutPut = 1;
            if (chbWhatsAppDataSource.Checked) ClassForLocVar.WhatsAppDataSource = 1;
            if (chbMailDataSource.Checked) ClassForLocVar.MailDataSource = 1;
            if (chbPaperDataSource.Checked) ClassForLocVar.PaperDataSource = 1;
            if (chbOtherDataSource.Checked) ClassForLocVar.OtherDataSource = 1;
            if (rbtnSelfPD.Checked) ClassForLocVar.DataCollectionBySelfPD = 1;
            Close();
        }
        /// <summary>
        /// Resolves the chosen party name to its LdgCode through dtExpCreditrLedgers. If two
        /// ledgers share a name, First returns the earliest in Party order. Without a selection the
        /// dialog stays open.
        /// </summary>
        private void cbFuelLedger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (cbFuelLedger.SelectedIndex >= 0)
                {
                    ClassForLocVar.FuelLedgerCodeTpt = dtExpCreditrLedgers.AsEnumerable()
                            .Where(r => r["Party"].ToString() == cbFuelLedger.Text)
                            .Select(d => d["LdgCode"].ToString()).First();
                    this.Close();
                }
                else
                    MessageBox.Show("Please Select Fuel Ledger !!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// RepVoucName must be set before RptVouchers is created so that form can see which voucher
        /// type to show. It opens as a non-blocking MDI child of this form's parent, so the button
        /// is re-enabled right away.
        /// </summary>
        private void btnPreviewGrPrinting_Click(object sender, EventArgs e)
        {
            btnPreviewGrPrinting.Enabled = false;
            GeneralClass.RepVoucName = "GR";
            RptVouchers frm = new RptVouchers();
            frm.MdiParent = this.MdiParent;
            frm.Show();
            btnPreviewGrPrinting.Enabled = true;
        }
        /// <summary>
        /// Yes prints five copies, No exports five PDFs, and Cancel does nothing. The button stays
        /// disabled while the chosen action runs.
        /// </summary>
        private void btnPrint5CopyGrPrinting_Click(object sender, EventArgs e)
        {
            btnPrint5CopyGrPrinting.Enabled = false;
            DialogResult dR = MessageBox.Show("Select YES for Print or Select NO for Create PDF", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dR == DialogResult.Yes)
                GrPrintFunc(5);
            else if (dR == DialogResult.No) GrCreatePdfFun(5);
            btnPrint5CopyGrPrinting.Enabled = true;

        }
        /// <summary>
        /// One printer dialog covers all copies. Each copy reloads repTptGR.rpt, takes its heading
        /// from LstTptGrPrintHeadings[prn] wrapped in single quotes as a Crystal string literal,
        /// and filters on booking number GeneralClass.repvar. The heading list therefore needs at
        /// least NoOfPrints entries. Each report is closed and disposed before the next copy.
        /// </summary>
        private void GrPrintFunc(int NoOfPrints)
        {
            string strPrintType = "";
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                for (int prn = 0; prn < NoOfPrints; prn++)
                {
                    strPrintType = "'" + GeneralClass.LstTptGrPrintHeadings[prn].ToString() + "'";
                    string printer = printDocument1.PrinterSettings.PrinterName;
                    ReportDocument cryRpt = new ReportDocument();  //Creating Report Document Class
                    string rptstr = Application.StartupPath + @"\repTptGR.rpt";
                    cryRpt.Load(rptstr);
                    cryRpt.SetDatabaseLogon("sa", "<db-password>");
                    int rows = 0;
                    // NoOfRowsInSubReport is set only when multi-category GR entry is enabled. It
                    // takes the row count of dtCategoriesAddedMoreThanOne when that table has rows
                    // and its first cell is not null, and 0 otherwise.
                    if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd)
                    {
                        if (ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count > 0 &&
                             ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows[0][0] != null)
                            rows = ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count;
                        cryRpt.DataDefinition.FormulaFields["NoOfRowsInSubReport"].Text = rows.ToString();
                    }
                    cryRpt.DataDefinition.FormulaFields["PrintType"].Text = strPrintType;
                    cryRpt.RecordSelectionFormula = "{V_TptBookingDocket.DocBookingNo}='" + GeneralClass.repvar + "' ";
                    cryRpt.PrintOptions.PrinterName = printer;
                    // Arguments request one collated copy; the zero page bounds ask for every
                    // page.
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                    cryRpt.Close();
                    cryRpt.Dispose();
                }
            }
        }
        /// <summary>
        /// Asks for a save path for each copy and exports that copy's heading to PDF. Cancelling
        /// one save dialog skips only that copy, so five copies can yield fewer files. Connection
        /// details are applied table by table from GeneralClass before the export.
        /// </summary>
        private void GrCreatePdfFun(int NoOfPrints)
        {
            Database oDb;
            Tables oTables;

            CrystalDecisions.Shared.ConnectionInfo ConInfo = new CrystalDecisions.Shared.ConnectionInfo();
            ConInfo.ServerName = GeneralClass.ServerNameReport;
            ConInfo.DatabaseName = GeneralClass.DataBaseName;
            ConInfo.UserID = GeneralClass.DataBaseUser;
            ConInfo.Password = GeneralClass.DataBasePassword;
            string strPrintType = "";

            for (int prn = 0; prn < NoOfPrints; prn++)
            {
                strPrintType = "'" + GeneralClass.LstTptGrPrintHeadings[prn].ToString() + "'";                
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.Filter = "PDF Files (*.pdf), | *.pdf";
                // Show the dialog and get result.
                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    ReportDocument reportdoc = new ReportDocument();
                    string rptstr = Application.StartupPath + @"\repTptGR.rpt";
                    reportdoc.Load(rptstr);

                    oDb = reportdoc.Database;
                    oTables = oDb.Tables;
                    foreach (Table oTable in oTables)
                    {
                        TableLogOnInfo oTableLogonInfo = oTable.LogOnInfo;

                        oTableLogonInfo.ConnectionInfo = ConInfo;
                        oTable.ApplyLogOnInfo(oTableLogonInfo);
                    }
                    int rows = 0;
                    if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd)
                    {
                        if (ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count > 0 &&
                            ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows[0][0] != null)
                            rows = ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count;
                        // Same sub-report row count rule as in GrPrintFunc, so printed and
                        // exported copies agree.
                        reportdoc.DataDefinition.FormulaFields["NoOfRowsInSubReport"].Text = rows.ToString();
                    }

                    reportdoc.RecordSelectionFormula = "{V_TptBookingDocket.DocBookingNo}='" + GeneralClass.repvar + "' ";
                    reportdoc.DataDefinition.FormulaFields["PrintType"].Text = strPrintType;

                    reportdoc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, savefile.FileName);
                    reportdoc.Dispose();
                    
                }
            }
        }

        /// <summary>
        /// A single copy uses only the first heading in LstTptGrPrintHeadings; otherwise it behaves
        /// like the five-copy button.
        /// </summary>
        private void btnPrint1CopyGrPrinting_Click(object sender, EventArgs e)
        {
            btnPrint1CopyGrPrinting.Enabled = false;
            DialogResult dR = MessageBox.Show("Select YES for Print or Select NO for Create PDF", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dR == DialogResult.Yes)
                GrPrintFunc(1);
            else if (dR == DialogResult.No) GrCreatePdfFun(1);
            btnPrint1CopyGrPrinting.Enabled = true;

        }
    }
}
