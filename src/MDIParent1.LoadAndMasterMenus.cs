/*
 * Hosts the main MDI window: it prepares the screen at load, shapes the menus from the settings
 * held in GeneralClass, and opens master and transaction forms as MDI children. The Load handler
 * sets the layout, checks the licence, runs ControlSettingsAtLoad, subscribes to
 * AdminFormBase.Switched, starts the setting-load background worker and may open the reminder
 * form. ControlSettingsAtLoad applies its visibility steps in a fixed order, so a later step can
 * undo or repeat an earlier one for the same menu item. StoreAuthority reads the current user's
 * authority rows into static GeneralClass tables, with quotes doubled by SqlText.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class MDIParent1 : Form
    {
        #region Variables
        bool labelMovingLeft = false;
        bool flgForBackGrWrk = false;
        DateTime DtTimeBackWork = DateTime.Now;
        /// <summary>
        /// Counter for the generic windows made by ShowNewForm; it is read and then incremented,
        /// and nothing here resets it.
        /// </summary>
        private int childFormNumber = 0;
        /// <summary>
        /// Shared query text buffer; StoreAuthority overwrites it twice, so it holds only the last
        /// query built.
        /// </summary>
        string SQL = string.Empty;
        DataTable dtCompDet = new DataTable();
        bool UnReg = false;
        #endregion
        public MDIParent1()
        {
            // Designer controls must exist before the worker below is configured.
            InitializeComponent();
            // Both flags are set before any RunWorkerAsync call: BackgroundWorker throws
            // InvalidOperationException if ReportProgress or CancelAsync is used while the
            // matching flag is false.
            backGrndWrkrSyncData.WorkerReportsProgress = true;
            backGrndWrkrSyncData.WorkerSupportsCancellation = true;
        }
        private void ShowNewForm(object sender, EventArgs e)
        {
            // Plain empty form titled from the counter: the first call gives "Window 0", the next
            // "Window 1", because the post-increment uses the old value.
            Form childForm = new Form();
            childForm.MdiParent = this;
            childForm.Text = "Window " + childFormNumber++;
            childForm.Show();
        }

        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Starts in the user's documents folder; the filter lists text files first, so ".txt"
            // is the default choice.
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = openFileDialog.FileName;
            }
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Same start folder and filter pair as the open dialog, so both dialogs behave alike.
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = saveFileDialog.FileName;
            }
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the MDI parent closes its children too, and a child's FormClosing handler
            // can stop the whole close.
            this.Close();
        }

        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // LayoutMdi rearranges only the current MDI children; an empty parent is left as it
            // is.
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren is evaluated once before the loop, so closing children inside the loop
            // does not disturb the iteration; a child that cancels its own close stays open.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }

        private void productToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click makes a new instance, so repeated clicks open several copies of the same
            // master form side by side; the same holds for the other menu handlers here.
            frmProductMaster ofrmProduct = new frmProductMaster();
            ofrmProduct.MdiParent = this;
            ofrmProduct.Show();
        }

        private void ledgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLedger ofrmLedger = new frmLedger();
            ofrmLedger.MdiParent = this;
            ofrmLedger.Show();
        }

        private void acGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAcGroup ofrmAcGroup = new frmAcGroup();
            ofrmAcGroup.MdiParent = this;
            ofrmAcGroup.Show();
        }

        private void unitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUnit ofrmUnit = new frmUnit();
            ofrmUnit.MdiParent = this;
            ofrmUnit.Show();
        }

        private void companyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCompany ofrmCompany = new frmCompany();
            ofrmCompany.MdiParent = this;
            ofrmCompany.Show();
        }

        private void productTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductType ofrmProductType = new frmProductType();
            ofrmProductType.MdiParent = this;
            ofrmProductType.Show();
        }

        private void categoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCategory ofrmCategory = new frmCategory();
            ofrmCategory.MdiParent = this;
            ofrmCategory.Show();
        }

        private void countryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCountry ofrmCountry = new frmCountry();
            ofrmCountry.MdiParent = this;
            ofrmCountry.Show();
        }

        private void stateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmState ofrmState = new frmState();
            ofrmState.MdiParent = this;
            ofrmState.Show();
        }

        private void districtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDistt ofrmDistt = new frmDistt();
            ofrmDistt.MdiParent = this;
            ofrmDistt.Show();
        }

        private void placeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPlace ofrmPlace = new frmPlace();
            ofrmPlace.MdiParent = this;
            ofrmPlace.Show();
        }

        private void productModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void bankListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBanks ofrmBank = new frmBanks();
            ofrmBank.MdiParent = this;
            ofrmBank.Show();
        }

        private void openingStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOpeningStock ofrmOS = new frmOpeningStock();
            ofrmOS.MdiParent = this;
            ofrmOS.Show();
        }

        private void openingLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOpeningLedger ofrmOL = new frmOpeningLedger();
            ofrmOL.MdiParent = this;
            ofrmOL.Show();
        }

        private void partyWiseRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPartyWiseRate ofrmPartyWiseRate = new frmPartyWiseRate();
            ofrmPartyWiseRate.MdiParent = this;
            ofrmPartyWiseRate.Show();
        }

        private void transporterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTransporter ofrmTransporter = new frmTransporter();
            ofrmTransporter.MdiParent = this;
            ofrmTransporter.Show();
        }

        private void productWiseRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductWiseRate ofrmProductwiseRate = new frmProductWiseRate();
            ofrmProductwiseRate.MdiParent = this;
            ofrmProductwiseRate.Show();
        }

        private void dateWiseRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDateWiseRate ofrm = new frmDateWiseRate();
            ofrm.MdiParent = this;
            ofrm.Show();
        }

        private void taxHeadToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void saleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any subtype other than exactly "Hotel", null included, opens the general sale form;
            // only that form gets its header label set, before Show so the first paint shows it.
            if (GeneralClass.CompSubType != "Hotel")
            {
                frmSale ofrm = new frmSale();
                ofrm.lblHeader.Text = "SALE INVOICE";
                ofrm.MdiParent = this;
                ofrm.Show();
            }
            else
            {
                frmSaleHotel ofrm = new frmSaleHotel();
                ofrm.MdiParent = this;
                ofrm.Show();
            }
        }
        private void purchaseOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a fresh purchase order window each time, parented to this MDI window like the
            // other entries.
            frmPurOrder ofrm = new frmPurOrder();
            ofrm.MdiParent = this;
            ofrm.Show();
        }
        private void purchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPurchase ofrm = new frmPurchase();
            // The header is set on the shared purchase form before it is shown, so the same form
            // class can show a different title when opened elsewhere.
            ofrm.lblHeader.Text = "PURCHASE (GOODS RECEIPT)";
            ofrm.MdiParent = this;
            ofrm.Show();
        }

        private void vatCstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item's caption may have been changed to "Service Tax" or "GST" at load, but it
            // always opens the same tax master form.
            frmTaxMaster ofrmTaxMaster = new frmTaxMaster();
            ofrmTaxMaster.MdiParent = this;
            ofrmTaxMaster.Show();
        }

        private void exciseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTaxExcise ofrmExciseMaster = new frmTaxExcise();
            ofrmExciseMaster.MdiParent = this;
            ofrmExciseMaster.Show();
        }

        private void saleOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSaleOrder ofrmSO = new frmSaleOrder();
            ofrmSO.MdiParent = this;
            ofrmSO.Show();
        }

        private void MainScrLoad()
        {
        }

        private void MDIParent1_Load(object sender, EventArgs e)
        {
            // Starts the form's timer before any other setup, so its first tick may come while the
            // rest of Load is still running on the UI thread.
            timer1.Start();
            lblBackGrndWorkrStatus.Text = "";
            // Restaurant relabels the two shortcut buttons only; what they open is decided by
            // their own handlers.
            if (GeneralClass.CompSubType == "Restaurant")
            {
                btnSale.Text = "K.O.T.";
                btnPurchase.Text = "Billing";
            }

            panel3.Visible = false;
            // Sizes from the form width at load time: a 1024-pixel-wide form gives a 1004-pixel
            // panel and places the right menu button at x = 959. Nothing here recalculates this on
            // resize.
            panel3.Width = this.Width - 20;
            btnVertMenuRight.Left = this.Width - 65;
            // 24-hour clock, so a 2:05 pm start shows "14:05".
            btnLoginTime.Text = System.DateTime.Now.ToString("HH:mm");
            // The vertical shortcut button can be hidden again in ControlSettingsAtLoad, by the
            // TPT block or the DRATAVIO4 edition, whatever this setting says.
            if (GeneralClass.ShortCutMenuReqrd == "False") btnVertMenuRight.Visible = false; 
            // The licence check runs before the menu settings are applied, and both run before the
            // background worker starts.
            CheckLicense();
            ControlSettingsAtLoad();
            // AdminFormBase.Switched is static, so the subscription would keep this form reachable
            // after it closes; removing the handler on Disposed releases that link.
            AdminFormBase.Switched += AdminSwitched;
            Disposed += delegate { AdminFormBase.Switched -= AdminSwitched; };
            // Starts the worker once per load; RunWorkerAsync throws if the same worker is still
            // busy.
            backGrndWrkrSettingAtLoad.RunWorkerAsync();
            // Only the exact string "True" opens the reminder; it is opened last, so it sits above
            // the window set up by the steps before it.
            if (GeneralClass.AskReminderOnSoftwareOpeningReqrd=="True")
            {
                frmReminder ofrmRem = new frmReminder();
                ofrmRem.MdiParent = this;
                ofrmRem.Show();

            }
        }
        private void ControlSettingsAtLoad()
        {
            // This step can only show the item; when the flag is false the item keeps its designer
            // visibility.
            if (GeneralClass.ProductConversionMfg) productConversionToolStripMenuItem.Visible = true;

            if (GeneralClass.CompSubType != "Homeo") categoryWiseToolStripMenuItem.Visible = false;
            
            #region TRANSPORT
            // The transport menus are hidden for every company type other than TPT, and for TPT
            // the opposite set of general trading menus is hidden below.
            if (GeneralClass.CompType != "TPT")
            {
                transportToolStripMenuItem.Visible = false;
                consigneeToolStripMenuItem.Visible = false;
                commissionRegisterToolStripMenuItem.Visible = false;
                stationWiseRatesToolStripMenuItem.Visible = false;
                vehicleWiseGrossProfitToolStripMenuItem.Visible = false;
                gRWiseBookingToolStripMenuItem.Visible = false;
                modeOfTransportToolStripMenuItem.Visible = false;
            }
            else if (GeneralClass.CompType == "TPT")
            {
                // For TPT the stock, tax and product masters are hidden wholesale; some of these,
                // such as the update menu, are shown again by the admin block further down,
                // because that block runs later.
                grossProfitBillWiseToolStripMenuItem.Visible = false;
                counter2ToolStripMenuItem.Visible = false;
                pendingOrderClearanceToolStripMenuItem.Visible = false;
                installmentsSaleToolStripMenuItem.Visible = false;
                salesWithoutHSNToolStripMenuItem.Visible = false;
                retailCustomersToolStripMenuItem.Visible = false;
                hSNCodeToolStripMenuItem.Visible = false;
                salesRegisterToolStripMenuItem.Visible = false;
                purchaseRegisterToolStripMenuItem.Visible = false;
                formsRegisterToolStripMenuItem.Visible = false;
                transactionsToolStripMenuItem.Visible = false;
                reportsToolStripMenuItem.Visible = false;
                vatReturnToolStripMenuItem.Visible = false;
                updateToolStripMenuItem.Visible = false;
                counterToolStripMenuItem.Visible = false;
                genericToolStripMenuItem.Visible = false;
                openingStockToolStripMenuItem.Visible = false;
                companyMfgToolStripMenuItem.Visible = false;
                companyToolStripMenuItem.Visible = false;
                transporterToolStripMenuItem.Visible = false;
                divisionMktToolStripMenuItem.Visible = false;
                storeToolStripMenuItem.Visible = false;
                routeToolStripMenuItem.Visible = false;
                areaToolStripMenuItem.Visible = false;
                productModeToolStripMenuItem.Visible = false;
                productTypeToolStripMenuItem.Visible = false;
                productToolStripMenuItem.Visible = false;
                rateMasterToolStripMenuItem.Visible = false;
                exciseToolStripMenuItem.Visible = false;
                btnVertMenuRight.Visible = false;
                // Captions are changed in place; the item behind "Broker" is made visible again
                // later in the TPT and RTL block unless the subtype is Logistics.
                doctorToolStripMenuItem.Text = "Broker";
                districtToolStripMenuItem.Text = "Station";
                // Only the exact text "False" hides own-vehicle booking; any other value, such as
                // "false" or null, shows the general product item instead.
                if (GeneralClass.SelfVehBookingReqrd == "False")
                {
                    ownVehicleToolStripMenuItem.Visible = false;
                    vehicleBookingRegisterToolStripMenuItem.Visible = false;
                    vehicleWiseGrossProfitToolStripMenuItem.Visible = false;
                }
                else
                    productGeneralToolStripMenuItem.Visible = true; 
                if (!GeneralClass.TptPurchaseBillsFromBrokersReqrd)
                    purchaseToolStripMenuItem3.Visible = false;
                // This check runs after the one above, so when purchase for own vehicles is off
                // the general product item ends hidden even if self booking turned it on. Example:
                // booking "True" with this flag false leaves it hidden.
                if (!GeneralClass.TptPurchaseGenForOwnVehReqrd)
                {
                    purchaseGeneralToolStripMenuItem.Visible = false;
                    purchaseRegisterGeneralToolStripMenuItem.Visible = false;
                    productGeneralToolStripMenuItem.Visible = false;
                }
                if (!GeneralClass.TptTripManagementReqrd)
                {
                    tripManagementToolStripMenuItem.Visible = false;
                    tripRegisterOwnVehicleToolStripMenuItem.Visible = false;
                }
                // Flag held in GeneralClass2, not GeneralClass; it can only show the branch issue
                // item.
                if (GeneralClass2.BranchTransferOfChallanIssueReqrd) issueToBranchToolStripMenuItem.Visible = true;
            }
            // A second TPT block that runs after the first and splits by subtype three ways:
            // ReceiptOnly, any subtype other than Logistics, and Logistics.
            if (GeneralClass.CompType == "TPT")
            {

                // ReceiptOnly keeps only receipt entry among the GR items; loader billing hidden
                // here can be shown again by the TPT visibility step near the end.
                if (GeneralClass.CompSubType == "ReceiptOnly")
                {
                    gRReceiptToolStripMenuItem.Visible = true;
                    bookingEntryToolStripMenuItem.Visible = false;
                    gREntryToolStripMenuItem.Visible = false;
                    gRDocketDeleveryStatusToolStripMenuItem.Visible = false;
                    gREntryToolStripMenuItem.Visible = false;
                    billingToolStripMenuItem.Visible = false;
                    billingReceivedDocketToolStripMenuItem.Visible = false;
                    coveringLetterToolStripMenuItem.Visible = false;
                    supplementryBillToolStripMenuItem.Visible = false;
                    uploadDocumentsToolStripMenuItem.Visible = false;
                    challanToolStripMenuItem1.Visible = false;
                    ownVehicleToolStripMenuItem.Visible = false;
                    loaderMachineBillingToolStripMenuItem.Visible = false;
                    reportsToolStripMenuItem3.Visible = false;
                    gRTrackingStatusToolStripMenuItem.Visible = false;
                    quotationToolStripMenuItem1.Visible = false;
                }
                else if (GeneralClass.CompSubType != "Logistics")
                {
                    // Subtypes other than ReceiptOnly and Logistics lose the delivery, receive and
                    // covering-letter items.
                    coveringLetterToolStripMenuItem.Visible = false;
                    supplementryBillToolStripMenuItem.Visible = false;
                    stationWiseRatesToolStripMenuItem.Visible = false;
                    gREntryToolStripMenuItem.Visible = false;
                    gRDocketDeleveryStatusToolStripMenuItem.Visible = false;
                    receiveToolStripMenuItem1.Visible = false;
                    deleveryStatusToolStripMenuItem.Visible = false;
                    deliveryRegisterToolStripMenuItem.Visible = false;
                    if (GeneralClass.CompType == "TPT")
                    {
                        categoryToolStripMenuItem.Visible = false;
                    }
                }
                else
                {
                    // Logistics relabels the tax and consignee items; a GST tax pattern later
                    // overwrites "Service Tax" with "GST".
                    bookingEntryToolStripMenuItem.Visible = false;
                    vatCstToolStripMenuItem.Text = "Service Tax";
                    consigneeToolStripMenuItem.Text = "Consignor";
                    if (GeneralClass.TptOtherGrEntryReqrd == "True")
                        GrEntryByOtherTpttoolStripMenuItem1.Visible = true; 
                    
                }
                if (GeneralClass.TptVasuliReqrd == "False")
                    vasuliRegisterToolStripMenuItem.Visible = false; 
                // Shown for every TPT subtype, after the subtype branches, so none of them can
                // hide it.
                vehicleTypesToolStripMenuItem.Visible = true;
                // Hidden again for TPT, and the admin block later shows it only when the type is
                // not TPT, so it stays hidden for TPT users.
                grossProfitBillWiseToolStripMenuItem.Visible = false;
            }
            #endregion
            #region GENRICS VISIBLE
            // These optional masters are hidden only when the setting is exactly "False"; other
            // values leave the designer state, or what earlier steps set, in place.
            if (GeneralClass.DivisionMktReqrd == "False") divisionMktToolStripMenuItem.Visible = false;
            if (GeneralClass.GenericReqrd == "False")
            {
                genericToolStripMenuItem.Visible = false;
                genericWiseStockToolStripMenuItem.Visible = false;
            }
            if (GeneralClass.ProdModeReqrd == "False")
            {
                productModeToolStripMenuItem.Visible = false;
                productModeWiseStockToolStripMenuItem.Visible = false;
            }
            if (GeneralClass.ProdTypeReqrd == "False")
            {
                productTypeToolStripMenuItem.Visible = false;
                productTypeWiseStockToolStripMenuItem.Visible = false;
            }
            if (GeneralClass.MultiStoreReqrd == "False") storeToolStripMenuItem.Visible = false;
            #endregion
            #region TPT & RTL BASED
            // The doctor item is shown only for TPT or RTL with a subtype other than Logistics,
            // and hidden in every other case, which overrides anything set above.
            if (GeneralClass.CompType == "TPT" || GeneralClass.CompType == "RTL")
            {
                if (GeneralClass.CompSubType != "Logistics") doctorToolStripMenuItem.Visible = true;
                else doctorToolStripMenuItem.Visible = false;
            }
            else doctorToolStripMenuItem.Visible = false;
            // MrReqrd "False" hides the route and area masters here and the MR-wise sale report a
            // few lines below.
            if (GeneralClass.MrReqrd == "False")
            {
                routeToolStripMenuItem.Visible = false;
                areaToolStripMenuItem.Visible = false;
            }
            // Shoes and Tyre reports are hidden for every other subtype, null included.
            if (GeneralClass.CompSubType != "Shoes")
            {
                transferReportToolStripMenuItem.Visible = false;
                challanWisePurcSaleToolStripMenuItem.Visible = false;

            }
            if (GeneralClass.CompSubType != "Tyre") cODReportToolStripMenuItem.Visible = false;

            if (GeneralClass.CompType != "WRB") bLLPLToolStripMenuItem.Visible = false;
            if (GeneralClass.MrReqrd == "False") mRWiseSaleToolStripMenuItem.Visible = false;
            // Set both ways, so this setting decides the bundle item whatever the designer
            // default.
            if (GeneralClass.BundleReqrd == "False") bundleProductsToolStripMenuItem.Visible = false;
            else bundleProductsToolStripMenuItem.Visible = true;
            if (GeneralClass.CompSubType != "Restaurant") restaurantToolStripMenuItem.Visible = false;
            #endregion
            #region USERS AT LOAD
            // Compared after trimming and upper-casing, so " admin " counts as the admin user;
            // CurrUser must not be null here because Trim is called on it.
            if (GeneralClass.CurrUser.Trim().ToUpper().CompareTo("ADMIN") == 0)
            {//Normal Settings
                settingsToolStripMenuItem.Visible = true;
                mainCompanyToolStripMenuItem.Visible = true;
                usersToolStripMenuItem.Visible = true;
                userRightsToolStripMenuItem.Visible = true;
                restoreToolStripMenuItem.Visible = true;
                // Runs after the TPT block, so for a TPT admin the update menu hidden there
                // becomes visible again.
                updateToolStripMenuItem.Visible = true;
                if (GeneralClass.CompType != "TPT")
                    grossProfitBillWiseToolStripMenuItem.Visible = true;
            }
            else
            {
                settingsToolStripMenuItem.Visible = false;
                mainCompanyToolStripMenuItem.Visible = false;
                usersToolStripMenuItem.Visible = false;
                userRightsToolStripMenuItem.Visible = false;
                restoreToolStripMenuItem.Visible = false;
                updateToolStripMenuItem.Visible = false;
                // The booking report setting item is hidden only for TPT users who are not admin.
                if (GeneralClass.CompType == "TPT") bookingReportSettingToolStripMenuItem1.Visible = false;
                grossProfitBillWiseToolStripMenuItem.Visible = false;

            }
            // Each case only hides items and none shows any; a CWS value that matches no case
            // leaves the menus as the earlier steps set them. It runs after the user block, so it
            // can hide items shown for admin.
            switch (GeneralClass.CWS)
            { 
                case "DRATAVIO2":
                    aCcToolStripMenuItem.Visible = false;
                    balanceSheetToolStripMenuItem.Visible = false;
                    profitLossToolStripMenuItem.Visible = false;
                    trialBalanceToolStripMenuItem.Visible = false;
                    groupSummaryToolStripMenuItem.Visible = false;
                    acGroupToolStripMenuItem.Visible = false;
                    bankReconciliationToolStripMenuItem.Visible = false;
                    formsRegisterToolStripMenuItem.Visible = false;
                    interestLedgerToolStripMenuItem.Visible = false;
                    break;
                case "DRATAVIO3":
                    balanceSheetToolStripMenuItem.Visible = false;
                    profitLossToolStripMenuItem.Visible = false;
                    trialBalanceToolStripMenuItem.Visible = false;
                    groupSummaryToolStripMenuItem.Visible = false;
                    acGroupToolStripMenuItem.Visible = false;
                    saleOrderToolStripMenuItem.Visible = false;
                    purchaseOrderToolStripMenuItem.Visible = false;
                    stockIssueToolStripMenuItem.Visible = false;
                    stockReceiveToolStripMenuItem.Visible = false;
                    performaInvoiceToolStripMenuItem.Visible = false;
                    dutiesTaxesToolStripMenuItem.Visible = false;
                    bankReconciliationToolStripMenuItem.Visible = false;
                    formsRegisterToolStripMenuItem.Visible = false;
                    interestLedgerToolStripMenuItem.Visible = false;
                    vatReturnToolStripMenuItem.Visible = false;
                    break;
                case "DRATAVIO4":
                    aCcToolStripMenuItem.Visible = false;
                    finalAccountsToolStripMenuItem.Visible = false;
                    mISToolStripMenuItem1.Visible = false;
                    balanceSheetToolStripMenuItem.Visible = false;
                    profitLossToolStripMenuItem.Visible = false;
                    trialBalanceToolStripMenuItem.Visible = false;
                    groupSummaryToolStripMenuItem.Visible = false;
                    acGroupToolStripMenuItem.Visible = false;
                    saleOrderToolStripMenuItem.Visible = false;
                    purchaseReturnToolStripMenuItem.Visible = false;
                    saleReturnToolStripMenuItem.Visible = false;
                    saleToolStripMenuItem.Visible = false;
                    purchaseToolStripMenuItem.Visible = false;
                    stockIssueToolStripMenuItem.Visible = false;
                    stockReceiveToolStripMenuItem.Visible = false;
                    performaInvoiceToolStripMenuItem.Visible = false;
                    dutiesTaxesToolStripMenuItem.Visible = false;
                    bankReconciliationToolStripMenuItem.Visible = false;
                    formsRegisterToolStripMenuItem.Visible = false;
                    interestLedgerToolStripMenuItem.Visible = false;
                    vatReturnToolStripMenuItem.Visible = false;
                    openingLedgerToolStripMenuItem.Visible = false;
                    openingStockToolStripMenuItem.Visible = false;
                    stockReportsToolStripMenuItem.Visible = false;
                    purchaseToolStripMenuItem1.Visible = false;
                    salesRegisterToolStripMenuItem.Visible = false;
                    salesToolStripMenuItem.Visible = false;
                    replacementToolStripMenuItem.Visible = false;
                    replacementToolStripMenuItem1.Visible = false;
                    btnVertMenuRight.Visible = false;
                    break;
                // The widest case, hiding transactions, reports, registers and most masters as
                // well as the final accounts.
                case "DRATAVIO5":
                    balanceSheetToolStripMenuItem.Visible = false;
                    profitLossToolStripMenuItem.Visible = false;
                    trialBalanceToolStripMenuItem.Visible = false;
                    acGroupToolStripMenuItem.Visible = false;
                    saleOrderToolStripMenuItem.Visible = false;
                    purchaseOrderToolStripMenuItem.Visible = false;
                    stockIssueToolStripMenuItem.Visible = false;
                    stockReceiveToolStripMenuItem.Visible = false;
                    performaInvoiceToolStripMenuItem.Visible = false;
                    dutiesTaxesToolStripMenuItem.Visible = false;
                    bankReconciliationToolStripMenuItem.Visible = false;
                    formsRegisterToolStripMenuItem.Visible = false;
                    interestLedgerToolStripMenuItem.Visible = false;
                    vatReturnToolStripMenuItem.Visible = false;
                    transactionsToolStripMenuItem.Visible = false;
                    reportsToolStripMenuItem.Visible = false;
                    purchaseRegisterToolStripMenuItem.Visible = false;
                    salesRegisterToolStripMenuItem.Visible = false;
                    otherReportsToolStripMenuItem.Visible = false;
                    mISToolStripMenuItem1.Visible = false;
                    productToolStripMenuItem.Visible = false;
                    openingStockToolStripMenuItem.Visible = false;
                    rateMasterToolStripMenuItem.Visible = false;
                    taxHeadToolStripMenuItem.Visible = false;
                    companyToolStripMenuItem.Visible = false;
                    companyMfgToolStripMenuItem.Visible = false;
                    categoryToolStripMenuItem.Visible = false;
                    unitToolStripMenuItem.Visible = false;
                    transporterToolStripMenuItem.Visible = false;
                    hSNCodeToolStripMenuItem.Visible = false;
                    retailCustomersToolStripMenuItem.Visible = false;
                    billWiseReceiptToolStripMenuItem.Visible = false;
                    billByBillAdjustedToolStripMenuItem.Visible = false;
                    ageingAnalysisToolStripMenuItem.Visible = false;
                    break;
                // Hides the transport billing, GR tracking and document items along with the
                // accounts reports.
                case "DRATAVIO6":
                    balanceSheetToolStripMenuItem.Visible = false;
                    profitLossToolStripMenuItem.Visible = false;
                    trialBalanceToolStripMenuItem.Visible = false;
                    groupSummaryToolStripMenuItem.Visible = false;
                    acGroupToolStripMenuItem.Visible = false;
                    bankReconciliationToolStripMenuItem.Visible = false;
                    formsRegisterToolStripMenuItem.Visible = false;
                    interestLedgerToolStripMenuItem.Visible = false;
                    billingToolStripMenuItem.Visible = false;
                    receiptToolStripMenuItem.Visible = false;
                    issueToThirdPartyRecdToolStripMenuItem.Visible = false;
                    challanCommissionDetailsThirdPartyToolStripMenuItem.Visible = false;
                    quotationToolStripMenuItem.Visible = false;
                    supplementryBillToolStripMenuItem.Visible = false;
                    coveringLetterToolStripMenuItem.Visible = false;
                    gRTrackingStatusToolStripMenuItem.Visible = false;
                    uploadDocumentsToolStripMenuItem.Visible = false;
                    showDocumentsToolStripMenuItem1.Visible = false;
                    billingReceivedDocketToolStripMenuItem.Visible = false;
                    break;
            }

            // The first replacement item is hidden for every subtype except Electronics; the
            // DRATAVIO4 case above can also hide it.
            if (GeneralClass.CompSubType != "Electronics")
            {
                replacementToolStripMenuItem.Visible = false;
            }
            // Only MFG keeps the manufacturing menu; for MFG the counter2 item is hidden and the
            // subtype picks the conversion or the job card items.
            if (GeneralClass.CompType != "MFG") //Mfg Visibility
            {
                manufacturingToolStripMenuItem.Visible = false;
            }
            else
            {
                counter2ToolStripMenuItem.Visible = false;
                // The General subtype gets the simple conversion item and loses the job card,
                // formula and transfer items; every other MFG subtype hides the conversion item.
                if (GeneralClass.CompSubType == "General")
                {
                    mfgConversionToolStripMenuItem.Visible = true;
                    jobCardApprovalIssueToolStripMenuItem.Visible = false;
                    jobCardToolStripMenuItem.Visible = false;
                    returnAgainstIssueToolStripMenuItem.Visible = false;
                    formulaToolStripMenuItem.Visible = false;
                    finishGoodsTransferToolStripMenuItem.Visible = false;
                    reportsToolStripMenuItem2.Visible = false;
                    oneToManyProductsTransferToolStripMenuItem.Visible = false;
                }
                else
                {
                     mfgConversionToolStripMenuItem.Visible = false;
                }
            }
            #endregion 
            // Only the exact string "False" hides the party-wise type-wise rate item.
            if (GeneralClass.PartyWiseTypeWiseRateReqrd == "False") partyWiseTypeWiseToolStripMenuItem.Visible = false;
            #region GENERAL
            if (GeneralClass.VoucherEntryTypeReqrd == "False") voucherEntryTypesToolStripMenuItem.Visible = false; 
            // Hides both retail sale detail items when retail detail is not required.
            if (GeneralClass.SaleDetailOnRetailReqrd == "False") 
            {
                saleOnRetailToolStripMenuItem.Visible = false;
                outstandingAfterRetailSaleToolStripMenuItem.Visible = false;
                saleOnRetailToolStripMenuItem.Visible = false;
            }
            #endregion
            #region  TPT Visibility
            // Set both ways and run after the TPT blocks, so this flag wins. Example: ReceiptOnly
            // hid loader billing, but "True" here shows it again.
            if (GeneralClass.TptLoaderMachineBillingReqrd == "True") loaderMachineBillingToolStripMenuItem.Visible = true;
            else loaderMachineBillingToolStripMenuItem.Visible = false;
            #endregion
            #region  TAX PATTERN VISIBILITY
            // TaxPattern must be non-null for Equals. GST renames the tax item and hides excise,
            // overriding a "Service Tax" caption from the Logistics branch.
            if (GeneralClass.TaxPattern.Equals("GST"))
            {
                vatCstToolStripMenuItem.Text = "GST";
                exciseToolStripMenuItem.Visible = false;
            }
            #endregion
            #region  GROUPING WISE VISIBILITY
            // Grouping captions change only when both conditions hold; the items keep the
            // visibility set above.
            if (GeneralClass.ProductModeAsSubDivision && GeneralClass.CompType == "MFG")
            {
                companyToolStripMenuItem.Text = "Group";
                divisionMktToolStripMenuItem.Text = "Division";
                productModeToolStripMenuItem.Text = "Sub Division";
            }
            #endregion
            #region COMPANY MFG VISIBLITY
            // This is a boolean flag. When it is false the item is hidden, even when the TPT or
            // DRATAVIO5 steps have already hidden it.
            if (!GeneralClass.CompanyMfgReqrd) companyMfgToolStripMenuItem.Visible = false;
            #endregion
        }
        private void StoreAuthority()
        {
            // Both queries filter on user code and company id with single quotes doubled, so a
            // code like AB'C is sent as 'AB''C'. A null value turns into an empty string in the
            // concatenation, giving UsrId=''.
            SQL = " Select * from mUserAuthority Where UsrId='" + SqlText(GeneralClass.UserCode) + "' and CompId='" + SqlText(GeneralClass.CompID) + "' ";
            // The result is kept in a static GeneralClass table, so it stays available to other
            // forms after this method ends.
            GeneralClass.dtUsrAuthAssigned = GeneralClass.SelectionQuery(SQL);
            // Same filter on the second authority table; the SQL field is overwritten, and its
            // result goes to a separate static table.
            SQL = " Select * from mUserAuthority2 Where UsrId='" + SqlText(GeneralClass.UserCode) + "' and CompId='" + SqlText(GeneralClass.CompID) + "' ";
            GeneralClass.dtUsrAuthAssigned2 = GeneralClass.SelectionQuery(SQL);

        }
        private static string SqlText(string value)
        {
            // Doubles each single quote for use inside a quoted SQL literal, "A'B" becoming
            // "A''B"; null is passed through as null, and an empty string comes back empty.
            return value == null ? null : value.Replace("'", "''");
        }
    
    }
}
