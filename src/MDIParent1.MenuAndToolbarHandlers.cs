/*
 * Connects the main window's menu items and toolbar buttons to the forms and actions of the
 * program. Most handlers build a new child form, make this window its MdiParent and show it. Some
 * first write a static field on GeneralClass, or check GeneralClass company settings, to choose
 * which form or mode opens. The Save, Modify, Delete, Refresh, Close, List, Show and Print buttons
 * instead pass the action to the active child through the ICommon interface, which that child must
 * implement. The closing handler, the exit item and the timer link the window's lifetime to the
 * backup prompt, the moving label and the timed background upload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ServiceProcess;

namespace DRATAVIO
{
    public partial class MDIParent1 : Form
    {
        /// <summary>
        /// Each click builds a new instance. Clicking the same item twice gives two windows of that
        /// form rather than bringing the first one forward, and the same pattern repeats in every
        /// form-opening handler below.
        /// </summary>
        private void genericToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGeneric objNew = new frmGeneric();
            // Setting MdiParent before Show makes the form open as a child inside this window's
            // client area instead of as a separate top-level window.
            objNew.MdiParent = this;
            objNew.Show();
        }
        private void purchaseRateDifferenceDNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurRateDiffDNote objNew = new frmPurRateDiffDNote();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void purchaseRateDifferenceCNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurRateDiffCNote objNew = new frmPurRateDiffCNote();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// The purchase price-difference entry opens frmSaleRateDiffDNote, and the sales entry
        /// below opens frmSaleRateDiffCNote. This gives a debit/credit pair alongside the purchase
        /// rate-difference pair above.
        /// </summary>
        private void priceDifferencePurchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSaleRateDiffDNote objNew = new frmSaleRateDiffDNote();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void priceDifferenceSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSaleRateDiffCNote objNew = new frmSaleRateDiffCNote();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void stockReceiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStockReceive objNew = new frmStockReceive();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void stockIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStockIssue objNew = new frmStockIssue();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Passes Save to the active MDI child. All the saving happens in that child's SAVE method,
        /// and the child must implement ICommon for the cast to succeed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Application.OpenForms holds every open form of the process, including this
                // parent. The active child is one of them, so the loop normally finds at least one
                // match.
                FormCollection formCollection = Application.OpenForms;
                foreach (Form o in formCollection)
                {
                    // The match is by Name, so any open form with the same Name counts. The call,
                    // however, always goes to ActiveMdiChild and never to o; the loop only decides
                    // whether the call happens, and break limits it to one call. With no active
                    // child, ActiveMdiChild is null and reading its Name throws. A child without
                    // ICommon makes the cast throw. Both cases land in the catch below.
                    if (o.Name == ActiveMdiChild.Name)
                    {
                        ((ICommon)ActiveMdiChild).SAVE();
                        break;
                    }
                }
            }
            catch (Exception Excep)
            {
                // The exception text is joined directly to "No Active Form" with no separator. The
                // box shows the exception's message immediately followed by that phrase.
                MessageBox.Show(Excep.Message + "No Active Form", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void companyMfgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCompanyMfg objNew = new frmCompanyMfg();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Same routing as Save, but it calls RefreshForm on the active child.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection frmCollection = Application.OpenForms;
                foreach (Form o in frmCollection)
                {
                    // There is no break here, so RefreshForm runs once for each open form whose
                    // Name equals the active child's Name. With two windows of the same Name open,
                    // the active one is refreshed twice on one click.
                    if (o.Name == ActiveMdiChild.Name)
                    {
                        ((ICommon)ActiveMdiChild).RefreshForm();
                    }
                }
            }
            catch (Exception ex)
            {
                // The caught exception's message is not shown. A failure inside RefreshForm is
                // reported with the same text as having no active child.
                MessageBox.Show("No Active Form", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes Modify to the active child's MODIFY method, once per click. Null and cast
        /// failures are handled the same way as in Save.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection frmCollection = Application.OpenForms;
                foreach (Form o in frmCollection)
                {
                    if (o.Name == ActiveMdiChild.Name)
                    {
                        ((ICommon)ActiveMdiChild).MODIFY();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No Active Form", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes Delete to the active child's DELETE method. The break stops after the first
        /// matching Name, so each click makes exactly one DELETE call.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection frmCollection = Application.OpenForms;
                foreach (Form o in frmCollection)
                {
                    if (o.Name == ActiveMdiChild.Name)
                    {
                        ((ICommon)ActiveMdiChild).DELETE();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No Active Form", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes Close to the active child's CLOSE method.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // With no break in the loop below, the Name check runs against every open form.
                // CLOSE is called once per form whose Name matches the active child's.
                FormCollection frmCollection = Application.OpenForms;
                foreach (Form o in frmCollection)
                {
                    // The catch below is empty. A click with no active child, a failed cast, or an
                    // exception thrown from CLOSE ends silently with no message.
                    if (o.Name == ActiveMdiChild.Name)
                    {
                        ((ICommon)ActiveMdiChild).CLOSE();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void seriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSeries objNew = new frmSeries();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void journalToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void productLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductLedger objNew = new frmProductLedger();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void partyLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPartyLedger objNew = new frmPartyLedger();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void dateWisePurchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDateWisePurchase objNew = new frmDateWisePurchase();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void partyWisePurchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPartyWisePurchase objNew = new frmPartyWisePurchase();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void dateWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDateWiseSale objNew = new frmDateWiseSale();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void partyWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPartyWiseSale objNew = new frmPartyWiseSale();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Passes List to the active child's LIST method. Like Refresh and Close it has no break,
        /// so the call repeats for each open form that shares the active child's Name.
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection frmCollection = Application.OpenForms;
                foreach (Form o in frmCollection)
                {
                    if (o.Name == ActiveMdiChild.Name)
                    {
                        ((ICommon)ActiveMdiChild).LIST();
                    }
                }
            }
            catch (Exception ex)
            {
                // This box has no caption or icon, unlike the boxes in the Save, Refresh, Modify
                // and Delete handlers.
                MessageBox.Show("No Active Form");
            }
        }

        /// <summary>
        /// Passes Show to the active child's SHOW method. The break makes it one call per click.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection frmCollection = Application.OpenForms;
                foreach (Form o in frmCollection)
                {
                    if (o.Name == ActiveMdiChild.Name)
                    {
                        ((ICommon)ActiveMdiChild).SHOW();
                        break;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("No Active Form");
            }
        }

        /// <summary>
        /// Passes Print to the active child's PRINT method, once per click.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection frmCollection = Application.OpenForms;
                foreach (Form o in frmCollection)
                {
                    if (o.Name == ActiveMdiChild.Name)
                    {
                        ((ICommon)ActiveMdiChild).PRINT();
                        break;
                    }
                }
            }
            catch (Exception er)
            {
                // On any failure two boxes appear in turn: first the exception's own message, then
                // the fixed "No Active Form" text. This happens even when the failure came from
                // inside PRINT.
                MessageBox.Show(er.Message);
                MessageBox.Show("No Active Form");
            }
        }

        private void usersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserDetails objNew = new frmUserDetails();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Runs whenever the main window is about to close, including from its title bar or through
        /// Close. This handler is the only place where closing the main window can end the program.
        /// </summary>
        private void MDIParent1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When UnReg is true, the else branch ends the process at once, with no backup check
            // and no confirmation. Otherwise the close is held up here.
            if (!UnReg)
            {
                // Cancelling first keeps the window open on every path inside this branch. The
                // process ends only through Environment.Exit below. Answering No, or being sent to
                // the backup form, leaves the application running with the main window in place.
                e.Cancel = true;

                // Both conditions must hold: BackupTaken is false and the setting string equals
                // "True" exactly, including case. A value of "true", an empty string or null skips
                // the backup and goes straight to the exit question.
                if (GeneralClass.BackupTaken == false && GeneralClass.AskForBackupOnClosingReqrd == "True")
                {
                    e.Cancel = true;
                    frmBackup objNew = new frmBackup();
                    objNew.MdiParent = this;
                    objNew.Show();
                    // Written after the backup form is shown. It records in shared state that a
                    // close was asked for while the backup form was opened; this handler does not
                    // read it back.
                    GeneralClass.MdiShouldClose = true;
                }
                else
                {
                    // Reached when a backup was already taken, or when the backup prompt is turned
                    // off.
                    DialogResult dlg = MessageBox.Show("Are you sure to Exit?", "Confirm Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Environment.Exit ends the process at once with exit code 0. The close itself
                    // never goes ahead, because e.Cancel is already true.
                    if (dlg == DialogResult.Yes)
                        Environment.Exit(0);
                }
            }
            else
                Environment.Exit(0);
        }

        /// <summary>
        /// The change-company entry opens frmBranch as its child form.
        /// </summary>
        private void changeCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBranch objNew = new frmBranch();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void changeFinYearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFinYearChange objNew = new frmFinYearChange();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangePassword objNew = new frmChangePassword();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// One frmVoucherEntry serves Payment, Receipt, Contra, Debit Note, Credit Note and
        /// Journal. The shared static field is written before the form is constructed, so the value
        /// is already set when the new form is created and shown.
        /// </summary>
        private void paymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralClass.VoucherType = "Payment";
            frmVoucherEntry objNew = new frmVoucherEntry();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Writes the same VoucherType field with the exact string "Receipt" before building the
        /// entry form.
        /// </summary>
        private void receiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralClass.VoucherType = "Receipt";
            frmVoucherEntry objNew = new frmVoucherEntry();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void contraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralClass.VoucherType = "Contra";
            frmVoucherEntry objNew = new frmVoucherEntry();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void debitNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralClass.VoucherType = "Debit Note";
            frmVoucherEntry objNew = new frmVoucherEntry();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void creditNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralClass.VoucherType = "Credit Note";
            frmVoucherEntry objNew = new frmVoucherEntry();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void lblVeldenixDetail_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps two controls pinned to edges of the window as it is resized. The positions use the
        /// form's outer Size, so borders and the title bar count in the numbers.
        /// </summary>
        private void MDIParent1_SizeChanged(object sender, EventArgs e)
        {
            Size sz = this.Size;
            // The label sits 60 px above the bottom edge; for a form of 1024 x 768 it goes to (3,
            // 708). Each resize also resets Left to 3, so the movement in timer1_Tick starts again
            // from the left.
            lblVeldenixDetail.Location = new Point(3, sz.Height - 60);
            // The panel is placed 142 px in from the right edge, at a fixed top of 29. For a width
            // of 1024 its Left becomes 882.
            pnlShortCutMenu.Location = new Point(sz.Width - 142, 29);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The label moves right in steps of 10 px until its Left passes 550, then labelMovingLeft flips
            // and it moves left until Left reaches 20. For example, Left 550 becomes 560, the
            // first branch then sets labelMovingLeft, and the second branch brings it back to 550 on the same
            // tick.
            if (lblVeldenixDetail.Left <= 550 && labelMovingLeft == false)
                lblVeldenixDetail.Left = lblVeldenixDetail.Left + 10;
            else
                labelMovingLeft = true;
            // This check runs after the first one on the same tick. At the right edge labelMovingLeft has just
            // become true, so the label turns around without a pause.
            if (lblVeldenixDetail.Left > 20 && labelMovingLeft == true)
                lblVeldenixDetail.Left = lblVeldenixDetail.Left - 10;
            else
                labelMovingLeft = false;

            // The upload part of the tick runs only when the SyncDataReqEvvaNex setting is on, the
            // worker is idle and the company and minute match below.
            if (GeneralClass.SyncDataReqEvvaNex)
            {
                // RunWorkerAsync throws InvalidOperationException if the worker is still running.
                // This check lets the timer keep ticking through the trigger minute without that
                // failure. A tick that arrives while a run is in progress does nothing.
                if (!backGrndWrkrSyncData.IsBusy)
                {
                    // Only these two CompID values ever start an upload. Each has its own pair of
                    // minutes half an hour apart, and the two pairs never coincide. Any other
                    // CompID does nothing here.
                    if (GeneralClass.CompID == "MER1001")
                    {
                        DateTime Dt1 = DateTime.Now;
                        // Only the minute is compared, not an exact time, so any tick during
                        // minute 5 or 35 of each hour qualifies. For example, ticks at 10:05:00
                        // and 10:05:40 both match, and the second starts another run if the first
                        // has already finished.
                        if (Dt1.Minute == 5 || Dt1.Minute == 35)
                        {
                            // The status text is set on the UI thread just before the worker
                            // starts, so it shows as soon as the upload begins.
                            lblBackGrndWorkrStatus.Text = " Uploading....";
                            backGrndWrkrSyncData.RunWorkerAsync();
                        }
                    }
                    else if (GeneralClass.CompID == "MER1002")
                    {
                        // Same scheme as the company above, using minutes 15 and 45.
                        DateTime Dt2 = DateTime.Now;
                        if (Dt2.Minute == 15 || Dt2.Minute == 45)
                        {
                            lblBackGrndWorkrStatus.Text = " Uploading....";
                            backGrndWrkrSyncData.RunWorkerAsync();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation and then ends the process with Environment.Exit. FormClosing is
        /// not raised on this path, so the backup prompt in MDIParent1_FormClosing is not reached
        /// from here.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dlg = MessageBox.Show("Are you sure to Exit ?", "Confirm Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlg == DialogResult.Yes)
            {
                Environment.Exit(0);
            }
        }

        private void stockInHandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStockInHand objNew = new frmStockInHand();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void mainCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMainCompany objNew = new frmMainCompany();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void productWisePendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPendingPurOrder objNew = new frmPendingPurOrder();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Opens the same frmPendingPurOrder as the product-wise entry. This is the only handler
        /// here that writes PendingPurOrderWise.
        /// </summary>
        private void partyWisePendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPendingPurOrder objNew = new frmPendingPurOrder();
            objNew.MdiParent = this;
            objNew.Show();
            GeneralClass.PendingPurOrderWise = "Party";
        }

        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBackup objNew = new frmBackup();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void stockValuationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStockValuation objNew = new frmStockValuation();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void genericWiseStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGenericWiseStock objNew = new frmGenericWiseStock();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void productWisePurcRatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductPurchaseRates objNew = new frmProductPurchaseRates();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void minQtyLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMinLevelStock objNew = new frmMinLevelStock();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void purchaseRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurchaseRegister objNew = new frmPurchaseRegister();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void cashBankLedgerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmCashBankLedger objNew = new frmCashBankLedger();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Opens frmPartyLedger, as partyLedgerToolStripMenuItem_Click and btnPartyLedger_Click
        /// also do. All three entries contain identical code.
        /// </summary>
        private void partyLedgerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmPartyLedger objNew = new frmPartyLedger();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// OutStandingType is written before the form is constructed. The one frmOutstandings form
        /// serves both customers and suppliers through that shared field, and the last value
        /// written stays in place for later openings.
        /// </summary>
        private void customersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralClass.OutStandingType = "Customers";
            frmOutstandings objNew = new frmOutstandings();
            // The caption is set on the instance before Show, so the window opens already titled
            // for customers.
            objNew.Text = "CUSTOMERS OUTSTANDING";
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void suppliersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the customers entry, but it writes "Suppliers" and the suppliers caption.
            GeneralClass.OutStandingType = "Suppliers";
            frmOutstandings objNew = new frmOutstandings();
            objNew.Text = "SUPPLIERS OUTSTANDING";
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void replacementSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dutiesTaxesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDutiesAndTaxes objNew = new frmDutiesAndTaxes();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void salesRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSalesRegister objNew = new frmSalesRegister();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void trialBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTrialBalance objNew = new frmTrialBalance();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSettings objNew = new frmSettings();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void multiPrintingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMultiPrinting objNew = new frmMultiPrinting();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void balanceSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBalanceSheet objNew = new frmBalanceSheet();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void profitLossToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProfitAndLoss objNew = new frmProfitAndLoss();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void productModeToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmProductMode objNew = new frmProductMode();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void saleBillNoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangingBillNo objNew = new frmChangingBillNo();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Opens frmQuoteSale and marks it as a sale quotation.
        /// </summary>
        private void saleToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmQuoteSale objNew = new frmQuoteSale();
            // lblHeader can be reached from outside the form. Setting its text before Show means
            // the window opens with the sale-quotation heading.
            objNew.lblHeader.Text = "QUOTATION (SALE)";
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void annexureIAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUkAnnIA objNew = new frmUkAnnIA();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void annexure2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUkAnn2 objNew = new frmUkAnn2();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void bundleProductsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBudleOfProducts objNew = new frmBudleOfProducts();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// The comparison with "Restaurant" is exact and case-sensitive. When it holds, the Sale
        /// button opens frmKOT instead of frmSale.
        /// </summary>
        private void btnSale_Click(object sender, EventArgs e)
        {
            if (GeneralClass.CompSubType == "Restaurant")
            {
                frmKOT objNew = new frmKOT();
                objNew.MdiParent = this;
                objNew.Show();
            }
            else
            {
                frmSale objNew = new frmSale();
                objNew.MdiParent = this;
                objNew.Show();
            }
        }

        /// <summary>
        /// For a Restaurant company the Purchase button opens the counter-sale form
        /// frmSaleCounterResta, not a purchase form. Any other CompSubType, including null, gets
        /// frmPurchase.
        /// </summary>
        private void btnPurchase_Click(object sender, EventArgs e)
        {
            if (GeneralClass.CompSubType == "Restaurant")
            {
                frmSaleCounterResta objNew = new frmSaleCounterResta();
                objNew.MdiParent = this;
                objNew.Show();
            }
            else
            {
                frmPurchase objNew = new frmPurchase();
                objNew.MdiParent = this;
                objNew.Show();
            }
        }

        /// <summary>
        /// Any CompType other than "GEN", including null, gets frmSaleReturn, while "GEN" gets
        /// frmSaleReturnManual. The againstSale and manual1 menu items below open each of these
        /// forms directly, without checking CompType.
        /// </summary>
        private void btnSaleReturn_Click(object sender, EventArgs e)
        {
            if (GeneralClass.CompType != "GEN")
            {
                frmSaleReturn objNew = new frmSaleReturn();
                objNew.MdiParent = this;
                objNew.Show();
            }
            else
            {
                frmSaleReturnManual objNew = new frmSaleReturnManual();
                objNew.MdiParent = this;
                objNew.Show();
            }
        }

        /// <summary>
        /// Same split for purchase returns: "GEN" uses frmPurReturnManual, and every other value
        /// uses frmPurReturn.
        /// </summary>
        private void btnPurReturn_Click(object sender, EventArgs e)
        {
            if (GeneralClass.CompType != "GEN")
            {
                frmPurReturn objNew = new frmPurReturn();
                objNew.MdiParent = this;
                objNew.Show();
            }
            else
            {
                frmPurReturnManual objNew = new frmPurReturnManual();
                objNew.MdiParent = this;
                objNew.Show();
            }
        }

        /// <summary>
        /// Toolbar counterpart of receiptToolStripMenuItem_Click. It writes the same exact string
        /// "Receipt" to VoucherType before building the form.
        /// </summary>
        private void btnReceipt_Click(object sender, EventArgs e)
        {
            GeneralClass.VoucherType = "Receipt";
            frmVoucherEntry objNew = new frmVoucherEntry();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void btnPayment_Click(object sender, EventArgs e)
        {
            GeneralClass.VoucherType = "Payment";
            frmVoucherEntry objNew = new frmVoucherEntry();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Opens voucher entry in Journal mode through the same shared field, using the value
        /// "Journal".
        /// </summary>
        private void btnJournal_Click(object sender, EventArgs e)
        {
            GeneralClass.VoucherType = "Journal";
            frmVoucherEntry objNew = new frmVoucherEntry();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void btnPartyLedger_Click(object sender, EventArgs e)
        {
            frmPartyLedger objNew = new frmPartyLedger();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Opens frmOutstandings without writing OutStandingType or a caption. The form sees
        /// whatever value the last customers or suppliers menu click left in the field.
        /// </summary>
        private void btnOutStandings_Click(object sender, EventArgs e)
        {
            frmOutstandings objNew = new frmOutstandings();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void btnStLedger_Click(object sender, EventArgs e)
        {
            frmProductLedger objProdLdg = new frmProductLedger();
            objProdLdg.MdiParent = this;
            objProdLdg.Show();
        }

        private void btnStValuation_Click(object sender, EventArgs e)
        {
            frmStockValuation objStkVal = new frmStockValuation();
            objStkVal.MdiParent = this;
            objStkVal.Show();
        }

        private void btnPurOrder_Click(object sender, EventArgs e)
        {
            frmPurOrder objPurOrd = new frmPurOrder();
            objPurOrd.MdiParent = this;
            objPurOrd.Show();
        }

        /// <summary>
        /// Only CompType "WRB" gets frmWrbStockAndSalesAnalysis. Every other value, including null,
        /// gets the general analysis form.
        /// </summary>
        private void btnStockAndSalesAnalysis_Click(object sender, EventArgs e)
        {
            if (GeneralClass.CompType != "WRB")
            {
                frmStockAndSalesAnalysis obj = new frmStockAndSalesAnalysis();
                obj.MdiParent = this;
                obj.Show();
            }
            else
            {
                frmWrbStockAndSalesAnalysis obj = new frmWrbStockAndSalesAnalysis();
                obj.MdiParent = this;
                obj.Show();
            }
        }

        private void divisionMktToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDivisionCompany objNew = new frmDivisionCompany();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Opens the store form only when the multi-store setting allows it.
        /// </summary>
        private void storeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The licence check is an exact string comparison with "True". Any other value,
            // including "true" or null, shows the warning box and opens nothing.
            if (GeneralClass.MultiStoreReqrd == "True")
            {
                frmStore objNew = new frmStore();
                objNew.MdiParent = this;
                objNew.Show();
            }
            else
                MessageBox.Show("Multi Store Not Available in Your License, if required contact your Service Provider",
                                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void doctorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDoctor objNew = new frmDoctor();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// CompType "TPT" gets the transport gross-profit report, and every other value gets
        /// frmGrossProfit.
        /// </summary>
        private void grossProfitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GeneralClass.CompType != "TPT")
            {
                frmGrossProfit objNew = new frmGrossProfit();
                objNew.MdiParent = this;
                objNew.Show();
            }
            else
            {
                frmTptGrossProfitReport objTptGrossProfitRpt = new frmTptGrossProfitReport();
                objTptGrossProfitRpt.MdiParent = this;
                objTptGrossProfitRpt.Show();
            }
        }

        private void userRightsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserAuthority objNew = new frmUserAuthority();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void categoryWiseStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCategoryWiseStock objNew = new frmCategoryWiseStock();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void productModeWiseStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductModeWiseStock objNew = new frmProductModeWiseStock();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void productTypeWiseStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductTypeWiseStock objNew = new frmProductTypeWiseStock();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void bLLPLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurchaseReportBLLPL objPurchReport = new frmPurchaseReportBLLPL();
            objPurchReport.MdiParent = this;
            objPurchReport.Show();
        }

        private void groupSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGroupSummaryAc objGroupSum = new frmGroupSummaryAc();
            objGroupSum.MdiParent = this;
            objGroupSum.Show();
        }

        private void companyWisePurchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCompanyWisePurchaseReport objCompanyWisePurch = new frmCompanyWisePurchaseReport();
            objCompanyWisePurch.MdiParent = this;
            objCompanyWisePurch.Show();
        }

        private void annexure2BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUKAnn2B objAnn = new frmUKAnn2B();
            objAnn.MdiParent = this;
            objAnn.Show();
        }

        private void routeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmRoute objRoute = new frmRoute();
            objRoute.MdiParent = this;
            objRoute.Show();
        }

        private void areaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmArea objArea = new frmArea();
            objArea.MdiParent = this;
            objArea.Show();
        }

        private void mRWiseSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMRwiseSale objSale = new frmMRwiseSale();
            objSale.MdiParent = this;
            objSale.Show();
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmRestore objRestore = new frmRestore();
            objRestore.MdiParent = this;
            objRestore.Show();
        }

        private void MDIParent1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void transportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void bookingEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTptBooking objTptBooking = new frmTptBooking();
            objTptBooking.MdiParent = this;
            objTptBooking.Show();
        }

        /// <summary>
        /// Opens the manual purchase-return form directly, without the CompType check that
        /// btnPurReturn_Click applies.
        /// </summary>
        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurReturnManual objNew = new frmPurReturnManual();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Opens frmPurReturn directly, whatever the CompType.
        /// </summary>
        private void againstReceivingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurReturn objNew = new frmPurReturn();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void againstSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSaleReturn objNew = new frmSaleReturn();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void manualToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmSaleReturnManual objNew = new frmSaleReturnManual();
            objNew.MdiParent = this;
            objNew.Show();
        }

        /// <summary>
        /// Opens the sale bill form in General billing mode.
        /// </summary>
        private void billingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TptBillingMode is set to "General" before frmSaleBill is constructed. This is the
            // only place here that writes that field.
            GeneralClass.TptBillingMode = "General";
            frmSaleBill objNew = new frmSaleBill();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void transferReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStockStoreWiseReport objTransferNote = new frmStockStoreWiseReport();
            objTransferNote.MdiParent = this;
            objTransferNote.Show();
        }

        private void challanWisePurcSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBatchWisePurcSaleReportShoes objNew = new frmBatchWisePurcSaleReportShoes();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void cODReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCODpendingReportTyre objCODpending = new frmCODpendingReportTyre();
            objCODpending.MdiParent = this;
            objCODpending.Show();
        }

        private void interestBillWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmInterestCalcAgainstBills objiNTERESTBILLWISE = new frmInterestCalcAgainstBills();
            objiNTERESTBILLWISE.MdiParent = this;
            objiNTERESTBILLWISE.Show();
        }

        private void categoryWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCategoryWiseRatesUpdateForHomeo objcATGORYvISE = new frmCategoryWiseRatesUpdateForHomeo();
            objcATGORYvISE.MdiParent = this;
            objcATGORYvISE.Show();
        }

        private void reOrderReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReOrderLevelReport objReOrderLevelReport = new frmReOrderLevelReport();
            objReOrderLevelReport.MdiParent = this;
            objReOrderLevelReport.Show();
        }

        private void annexure3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUkAnn3 objukAnn3 = new frmUkAnn3();
            objukAnn3.MdiParent = this;
            objukAnn3.Show();
        }

        private void annexure17CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUkAnn17C frmUKAnn17CObj = new frmUkAnn17C();
            frmUKAnn17CObj.MdiParent = this;
            frmUKAnn17CObj.Show();
        }

        private void companyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmCompanyPartyWiseSaleReport frmObj = new frmCompanyPartyWiseSaleReport();
            frmObj.MdiParent = this;
            frmObj.Show();
        }

        /// <summary>
        /// Handles key presses that reach the main window itself.
        /// </summary>
        private void MDIParent1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes the modifier keys, so only F12 pressed alone matches. Shift+F12 or
            // Ctrl+F12 does nothing.
            if (e.KeyData == Keys.F12)
            {
                // Process.Start looks up "calc.exe" through the normal executable search and
                // returns at once, without waiting for the program to exit.
                Process proc = Process.Start("calc.exe");
            }
        }

        private void nearExpiryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmExpiryReport objExpReport = new frmExpiryReport();
            objExpReport.MdiParent = this;
            objExpReport.Show();
        }

        private void roadPermitRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmRoadPermitRegister objTransport = new frmRoadPermitRegister();
            objTransport.MdiParent = this;
            objTransport.Show();
        }

        private void counterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSaleCounter frmCntr = new frmSaleCounter();
            frmCntr.MdiParent = this;
            frmCntr.Show();
        }

        private void btnSaleOrder_Click(object sender, EventArgs e)
        {
            frmSaleOrder frmObj = new frmSaleOrder();
            frmObj.MdiParent = this;
            frmObj.Show();
        }

        private void btnDateWiseSale_Click(object sender, EventArgs e)
        {
            frmDateWiseSale objNewFrm = new frmDateWiseSale();
            objNewFrm.MdiParent = this;
            objNewFrm.Show();
        }

        private void btnDateWisePurc_Click(object sender, EventArgs e)
        {
            frmDateWisePurchase objNewFrm = new frmDateWisePurchase();
            objNewFrm.MdiParent = this;
            objNewFrm.Show();
        }

        private void uploadDocumentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUploadDocuments objUploadDoc = new frmUploadDocuments();
            objUploadDoc.MdiParent = this;
            objUploadDoc.Show();
        }

        private void consigneeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmConsignee objConsigneeFrm = new frmConsignee();
            objConsigneeFrm.MdiParent = this;
            objConsigneeFrm.Show();
        }

        private void billChangeRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangeBillNosHistory frmVObj = new frmChangeBillNosHistory();
            frmVObj.MdiParent = this;
            frmVObj.Show();
        }

        /// <summary>
        /// Both replacement entries reuse frmPurchase. They differ only in the header text written
        /// before Show.
        /// </summary>
        private void receiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurchase objNew = new frmPurchase();
            objNew.MdiParent = this;
            // Set after MdiParent and before Show, so the window first appears with the
            // receive-from-customer heading.
            objNew.lblHeader.Text = "REPLACEMENT(RECEIVE FROM CUSTOMER)";
            objNew.Show();
        }

        private void issueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurchase objNew = new frmPurchase();
            objNew.MdiParent = this;
            // Same as the receive entry, but with the issue-to-dealer heading.
            objNew.lblHeader.Text = "REPLACEMENT(ISSUE TO DEALER)";
            objNew.Show();
        }

        private void commissionRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTptCommissionRegister objNew = new frmTptCommissionRegister();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void stationWiseRatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTptPartyWiseRates objNew = new frmTptPartyWiseRates();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void gREntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTptBookingDocket objNew = new frmTptBookingDocket();
            objNew.MdiParent = this;
            objNew.Show();
        }

        private void multiEditingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMultiEditing frmObj = new frmMultiEditing();
            frmObj.MdiParent = this;
            frmObj.Show();
        }

        private void partyWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReplacementStockReport frmObj = new frmReplacementStockReport();
            frmObj.MdiParent = this;
            frmObj.Show();
        }

        private void challanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTptDocketChallan frmObj = new frmTptDocketChallan();
            frmObj.MdiParent = this;
            frmObj.Show();
        }

        private void gRDocketDeleveryStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void challanDeleveryStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTptChallanDelevery frmObj = new frmTptChallanDelevery();
            frmObj.MdiParent = this;
            frmObj.Show();
        }

        private void challanReceiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTptDocketChallanReceive frmObj = new frmTptDocketChallanReceive();
            frmObj.MdiParent = this;
            frmObj.Show();
        }
    }
}
