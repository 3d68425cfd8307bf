/*
 * Declares the controls of the ledger master form and builds its whole layout. InitializeComponent
 * creates every control, sets fonts, sizes and fixed item lists, and wires each input's key and
 * focus events to handlers of the same class. A panel holds the header fields, a six-page tab
 * control and a read-only list grid, while the title and code box sit on the borderless form
 * itself. Layout stays suspended until all properties are set, and the form's Load handler runs
 * after this setup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Ledger master form for managing ledgers.
    /// </summary>
    public partial class frmLedger : Form, ICommon
    {
        #region UI Controls

        /// <summary>
        /// Read-only, so the code can only be filled from code. It is added straight to the form
        /// rather than to panel1, so it stays outside the panel's area.
        /// </summary>
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtPrintAs;
        private System.Windows.Forms.Label lblPrintAs;
        /// <summary>
        /// DropDownList style limits the choice to loaded items. SelectedIndexChanged fires
        /// whenever the group changes, including when code sets it.
        /// </summary>
        private System.Windows.Forms.ComboBox cbUnderGrp;
        private System.Windows.Forms.Label lblUnderGrp;
        private System.Windows.Forms.Label lblName;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crptViewer;

        // Tab Control
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// The pages display in the order they are added to tabControl1: Corp, Other, Vehicle,
        /// Personal, Tyre, RCM. Their TabIndex values (0, 3, 5, 6, 4, 7) do not change that order.
        /// </summary>
        private System.Windows.Forms.TabPage tbPgCorp;
        private System.Windows.Forms.TabPage tbPgOther;
        private System.Windows.Forms.TabPage tbPgVehicle;
        private System.Windows.Forms.TabPage tbPgPersonal;
        private System.Windows.Forms.TabPage tbPgTyre;
        private System.Windows.Forms.TabPage tbPgRCM;

        // Corp. Address Tab
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtMobile2;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lbl_CConMobile2;
        private System.Windows.Forms.TextBox txtConPerson2;
        private System.Windows.Forms.Label lblDL2exiry;
        private System.Windows.Forms.Label lblDLexpiry;
        private System.Windows.Forms.Label lblDL2;
        private System.Windows.Forms.Label lbl_CConPerson2;
        /// <summary>
        /// Unlike the district and state lists, this combo is editable, so a place not in the list
        /// can be typed. Its Leave handler sees whatever text remains.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPlace;
        private System.Windows.Forms.TextBox txtDLNo2;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.TextBox txtDLNo;
        private System.Windows.Forms.Label lblDLNo;
        private System.Windows.Forms.TextBox txtConEmail;
        private System.Windows.Forms.Label lblConEmail;
        private System.Windows.Forms.TextBox txtDesig;
        private System.Windows.Forms.Label lblDesig;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtConPerson;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.ComboBox cbCountry;
        private System.Windows.Forms.Label lblConPerson;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox txtWeb;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblWeb;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.ComboBox cbDist;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.Label lblDist;
        private System.Windows.Forms.Label lblAdd;
        /// <summary>
        /// Starts unchecked with a check box shown. An unchecked picker still returns a date from
        /// Value, so Checked is what tells whether an expiry was given.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDLexpiry2;
        private System.Windows.Forms.DateTimePicker dtpDLexpiry;
        /// <summary>
        /// Hidden when the form opens. Its two radio buttons exclude each other because they share
        /// this group box, and neither starts selected.
        /// </summary>
        private System.Windows.Forms.GroupBox grbSez;
        private System.Windows.Forms.RadioButton rbtnNoSez;
        private System.Windows.Forms.RadioButton rbtnYesSEZ;
        /// <summary>
        /// Fixed list of six entries, from General to Consignee. Any code that reads SelectedIndex
        /// depends on this order, so inserting an entry shifts every later index.
        /// </summary>
        private System.Windows.Forms.ComboBox cbTptType;
        private System.Windows.Forms.Label lblTptType;
        /// <summary>
        /// Editable, with autocomplete from its own items and at most 7 typed characters.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPin;

        // GST Fields
        private System.Windows.Forms.TextBox txtGSTNo;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Six fixed registration types, from REGISTERED to UIN HOLDER. Its Leave handler runs when
        /// focus moves on, after the GST number box.
        /// </summary>
        private System.Windows.Forms.ComboBox cbTypeGST;
        private System.Windows.Forms.Label label19;

        // Other Details Tab
        private System.Windows.Forms.TextBox txtPan;
        private System.Windows.Forms.Label lblPan;
        private System.Windows.Forms.TextBox txtSerTaxNo;
        private System.Windows.Forms.Label lblSerTaxNo;
        /// <summary>
        /// MaxLength 3 caps typed credit days at 999. RightToLeft right-aligns the digits, as in
        /// the other numeric boxes.
        /// </summary>
        private System.Windows.Forms.TextBox txtCrDays;
        private System.Windows.Forms.TextBox txtCrLimit;
        private System.Windows.Forms.Label lblCrDays;
        private System.Windows.Forms.Label lblCrLimit;
        private System.Windows.Forms.ComboBox cbFollowUp;
        private System.Windows.Forms.Label lblFollowUp;
        private System.Windows.Forms.Label lblTransport;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cbTransport;
        private System.Windows.Forms.ComboBox cbCategory;
        /// <summary>
        /// Offers the same ten Rate1 to Rate10 entries as cbStockIssueRate, but the two lists are
        /// filled separately, so changing one does not change the other.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSalesRate;
        private System.Windows.Forms.Label lblSalesRate;
        private System.Windows.Forms.Label lblCrDaysForInt;
        private System.Windows.Forms.TextBox txtCrDaysForInt;
        private System.Windows.Forms.TextBox txtIntPer;
        private System.Windows.Forms.Label lblInterestPer;
        private System.Windows.Forms.Label lblCollectionDay;
        private System.Windows.Forms.Label lblMR;
        /// <summary>
        /// Each weekday box has its own KeyPress handler, so key handling can differ from day to
        /// day.
        /// </summary>
        private System.Windows.Forms.CheckBox chbMonday;
        private System.Windows.Forms.CheckBox chbTuesday;
        private System.Windows.Forms.Label lblRoute;
        private System.Windows.Forms.CheckBox chbWednesday;
        private System.Windows.Forms.ComboBox cbMR;
        private System.Windows.Forms.CheckBox chbThursday;
        private System.Windows.Forms.ComboBox cbRoute;
        private System.Windows.Forms.CheckBox chbFriday;
        private System.Windows.Forms.CheckBox chbSaturday;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.CheckBox chbSunday;
        private System.Windows.Forms.ComboBox cbArea;

        // Delivery Detail
        private System.Windows.Forms.GroupBox grpDelivery;
        private System.Windows.Forms.TextBox txtDName;
        private System.Windows.Forms.Label lblDName;
        private System.Windows.Forms.TextBox txtDAdd;
        private System.Windows.Forms.TextBox txtDAdd2;
        private System.Windows.Forms.Label lblDAdd;
        private System.Windows.Forms.TextBox txtDPhone;
        private System.Windows.Forms.Label lblDPhone;
        /// <summary>
        /// Hidden and only 33 pixels wide. Its key presses go to cbPartyType_KeyPress.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPartyBillingType;
        private System.Windows.Forms.TextBox txtDelvState;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtDelvGstNo;
        private System.Windows.Forms.Label label17;

        // Credit Info
        private System.Windows.Forms.TextBox txtCreditBills;
        private System.Windows.Forms.Label lblCreditBills;
        private System.Windows.Forms.TextBox txtExciseRegNo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtBillDiscPer;
        private System.Windows.Forms.Label lblBillDiscPer;
        private System.Windows.Forms.DateTimePicker dtpCstDate;
        private System.Windows.Forms.DateTimePicker dtpTinDate;
        private System.Windows.Forms.TextBox txtTinHeading;
        private System.Windows.Forms.Label lblTin;
        private System.Windows.Forms.Label lblCstDate;
        private System.Windows.Forms.Label lblTinDate;
        private System.Windows.Forms.TextBox txtTin;
        private System.Windows.Forms.TextBox txtCst;
        private System.Windows.Forms.Label lblCst;
        private System.Windows.Forms.TextBox txtCstHeading;
        /// <summary>
        /// MaxLength 12 limits typed input to 12 characters. Only a KeyDown handler is wired, with
        /// no Leave check.
        /// </summary>
        private System.Windows.Forms.TextBox txtAadharNo;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Two fixed entries, Show and Hide.
        /// </summary>
        private System.Windows.Forms.ComboBox cbView;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblStIssueRate;
        private System.Windows.Forms.ComboBox cbStockIssueRate;

        // Vehicle Tab
        private System.Windows.Forms.Label lblOpen;
        /// <summary>
        /// Bold, underlined, blue text makes this label look like a link. Clicking it runs
        /// lblOpen_Click, and it sits next to the website link box.
        /// </summary>
        private System.Windows.Forms.Label lblBehtiWebsiteLink;
        private System.Windows.Forms.TextBox txtBehtiWebsiteLink;
        private System.Windows.Forms.TextBox txtBehtiPassword;
        private System.Windows.Forms.Label lblBehtiPassword;
        private System.Windows.Forms.TextBox txtBehtiId;
        private System.Windows.Forms.Label lblBehtiId;
        private System.Windows.Forms.Label lblInsuranceCo;
        private System.Windows.Forms.TextBox txtUnionAddress2;
        private System.Windows.Forms.TextBox txtChairPersonMobile;
        private System.Windows.Forms.TextBox txtInsuranceCompany;
        private System.Windows.Forms.TextBox txtUnionOffPhone;
        private System.Windows.Forms.TextBox txtInsuranceNo;
        private System.Windows.Forms.TextBox txtUnionName;
        private System.Windows.Forms.Label lblInsuranceNo;
        private System.Windows.Forms.TextBox txtExecutiveMobile;
        /// <summary>
        /// Hidden at start together with lblPanNo. Its MaxLength is 25, while txtPan on the Other
        /// page allows 10.
        /// </summary>
        private System.Windows.Forms.TextBox txtPanNo;
        private System.Windows.Forms.Label lblPanNo;
        private System.Windows.Forms.Label lblExecutiveMobile;
        private System.Windows.Forms.TextBox txtChasisNo;
        private System.Windows.Forms.TextBox txtExecutiveName;
        private System.Windows.Forms.Label lblChasisNo;
        private System.Windows.Forms.Label lblExecutiveName;
        private System.Windows.Forms.TextBox txtEngineNo;
        private System.Windows.Forms.Label lblChairPersonMobile;
        private System.Windows.Forms.Label lblEngineNo;
        private System.Windows.Forms.TextBox txtChairPersonName;
        private System.Windows.Forms.Label lblChairPersonName;
        private System.Windows.Forms.TextBox txtUnionRegNo;
        private System.Windows.Forms.Label lblUnionRegNo;
        private System.Windows.Forms.Label lblUnionOffPhone;
        private System.Windows.Forms.TextBox txtUnionAddress;
        private System.Windows.Forms.Label lblUnionAddress;
        private System.Windows.Forms.Label lblUnionName;
        private System.Windows.Forms.TextBox txtVehPermitIssuedFrom;
        private System.Windows.Forms.TextBox txtVehPermitNo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtVehMake;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDriverLicenseNo;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// MaxLength 2 caps the typed size at two digits.
        /// </summary>
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox txtVehType;
        private System.Windows.Forms.Label lblVehType;
        private System.Windows.Forms.Label lblValidUptu;
        private System.Windows.Forms.DateTimePicker dtpInsuValidUpto;
        private System.Windows.Forms.DateTimePicker dtpVehPerValidUptoDate;
        private System.Windows.Forms.DateTimePicker dtpDrivLivValidUpto;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtVehModel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtVehPerValidInStates;
        private System.Windows.Forms.DateTimePicker dtpVehPerValidFromDate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Static three-line text listing the TDS rates for Individual and Company. Nothing here
        /// ties it to the selection in cbTdsType.
        /// </summary>
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtFitnessCertificateNo;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DateTimePicker dtpFitnessValidUpto;

        // TDS Fields
        private System.Windows.Forms.ComboBox cbTdsType;
        private System.Windows.Forms.Label lblTds;

        // Personal Tab
        private System.Windows.Forms.DateTimePicker dtpDOM;
        private System.Windows.Forms.DateTimePicker dtpDOB;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtIFSCECode;
        private System.Windows.Forms.ComboBox cbBank;
        private System.Windows.Forms.TextBox txtAcNo;
        private System.Windows.Forms.TextBox txtBranch;
        private System.Windows.Forms.TextBox txtBankAdd;
        private System.Windows.Forms.Label lblBankAdd;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.Label lblIFSCCode;
        private System.Windows.Forms.Label lblAcNo;
        private System.Windows.Forms.Label lblCalculationType;
        private System.Windows.Forms.ComboBox cbCalculationType;
        /// <summary>
        /// StretchImage scales any loaded picture to the 116 by 109 box. It is filled through
        /// btnWaterMark, whose caption reads "Upl. Signature".
        /// </summary>
        private System.Windows.Forms.PictureBox pcbWaterMark;
        private System.Windows.Forms.PictureBox pcbLogo;
        /// <summary>
        /// Its caption reads "Upload Photo", and it pairs with pcbLogo directly above it.
        /// </summary>
        private System.Windows.Forms.Button btnUploadLogo;
        private System.Windows.Forms.Button btnWaterMark;

        // Tyre Shop
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// MaxLength 5 allows a value such as "12.50". The Leave handler runs after every edit of
        /// the field.
        /// </summary>
        private System.Windows.Forms.TextBox txtQTDQtrPer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtQtdBillPer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCODQtrPer;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Typing here is handled by txtCODBillPer_KeyPress, while leaving the box runs
        /// txtCODBillDays_Leave.
        /// </summary>
        private System.Windows.Forms.TextBox txtCODBillDays;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPPDQtrPer;
        private System.Windows.Forms.Label lblPpdBillPer;
        private System.Windows.Forms.TextBox txtPPDBillPer;

        // RCM Tab
        private System.Windows.Forms.ComboBox cbHsnCodes;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Four fixed entries with no handlers wired, so picking one triggers nothing during entry.
        /// </summary>
        private System.Windows.Forms.ComboBox cbReverseCharge;
        private System.Windows.Forms.Label label24;

        // List Panel
        private System.Windows.Forms.ComboBox cbBalAmtType;
        private System.Windows.Forms.Label lblOpening;
        /// <summary>
        /// Holds the opening amount, at most 10 characters. cbBalAmtType beside it holds only Cr or
        /// Dr and shows both without scrolling (MaxDropDownItems 2).
        /// </summary>
        private System.Windows.Forms.TextBox txtOpenAmt;
        /// <summary>
        /// Two fixed entries, "Bill By Bill" and "On Account", with TabIndex 12.
        /// </summary>
        private System.Windows.Forms.ComboBox cbBalanceType;
        private System.Windows.Forms.Label lblBalType;
        private System.Windows.Forms.Label lblForList;
        private System.Windows.Forms.Label lblHeader;
        /// <summary>
        /// The only editable, bold top field, with TabIndex 1. Append autocomplete completes typed
        /// text from the listed names, and DropDownWidth 739 lets long names show in full.
        /// </summary>
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.TextBox txtShortName;
        private System.Windows.Forms.Label lblShortName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Two fixed entries, Active and De-Active. TabIndex 529 places it after the other header
        /// fields in tab order.
        /// </summary>
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// Contains the list grid, the tab control and all header fields except the title and code
        /// box. It is 800 pixels tall inside an 827-pixel client area.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        #endregion

        /// <summary>
        /// Builds the control tree in three stages. All controls are created first. BeginInit and
        /// SuspendLayout then stop layout and init work while properties change, after which each
        /// control is configured and added to its parent. Finally EndInit and ResumeLayout(false)
        /// with PerformLayout run one layout pass in the end. The grid gets five separate cell
        /// style objects, is read-only, and allows no added or deleted rows. Its double-click,
        /// formatting, painting, current-cell and key events go to handlers. Adding a control
        /// without adding it to a parent leaves it invisible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.lblPrintAs = new Label();
            this.txtPrintAs = new TextBox();
            this.lblUnderGrp = new Label();
            this.cbUnderGrp = new ComboBox();
            this.lblName = new Label();
            this.tabControl1 = new TabControl();
            this.tbPgCorp = new TabPage();
            this.grbSez = new GroupBox();
            this.rbtnNoSez = new RadioButton();
            this.rbtnYesSEZ = new RadioButton();
            this.cbPin = new ComboBox();
            this.lblTptType = new Label();
            this.cbTypeGST = new ComboBox();
            this.label19 = new Label();
            this.txtGSTNo = new TextBox();
            this.label14 = new Label();
            this.dtpDLexpiry2 = new DateTimePicker();
            this.dtpDLexpiry = new DateTimePicker();
            this.cbTptType = new ComboBox();
            this.txtAddress3 = new TextBox();
            this.txtAddress2 = new TextBox();
            this.txtMobile2 = new TextBox();
            this.txtMobile = new TextBox();
            this.txtAddress = new TextBox();
            this.txtFax = new TextBox();
            this.txtPhone = new TextBox();
            this.lbl_CConMobile2 = new Label();
            this.txtConPerson2 = new TextBox();
            this.lblDL2exiry = new Label();
            this.lblDLexpiry = new Label();
            this.lblDL2 = new Label();
            this.lbl_CConPerson2 = new Label();
            this.cbPlace = new ComboBox();
            this.txtDLNo2 = new TextBox();
            this.lblPlace = new Label();
            this.txtDLNo = new TextBox();
            this.lblDLNo = new Label();
            this.txtConEmail = new TextBox();
            this.lblConEmail = new Label();
            this.txtDesig = new TextBox();
            this.lblDesig = new Label();
            this.lblMobile = new Label();
            this.txtConPerson = new TextBox();
            this.lblCountry = new Label();
            this.cbCountry = new ComboBox();
            this.lblConPerson = new Label();
            this.lblState = new Label();
            this.txtWeb = new TextBox();
            this.cbState = new ComboBox();
            this.lblWeb = new Label();
            this.lblFax = new Label();
            this.txtEmail = new TextBox();
            this.lblEmail = new Label();
            this.lblPhone = new Label();
            this.cbDist = new ComboBox();
            this.lblPin = new Label();
            this.lblDist = new Label();
            this.lblAdd = new Label();
            this.tbPgOther = new TabPage();
            this.txtAadharNo = new TextBox();
            this.label21 = new Label();
            this.dtpCstDate = new DateTimePicker();
            this.dtpTinDate = new DateTimePicker();
            this.txtTinHeading = new TextBox();
            this.lblTin = new Label();
            this.lblCstDate = new Label();
            this.lblTinDate = new Label();
            this.txtTin = new TextBox();
            this.txtCst = new TextBox();
            this.lblCst = new Label();
            this.txtCstHeading = new TextBox();
            this.txtExciseRegNo = new TextBox();
            this.label13 = new Label();
            this.lblStIssueRate = new Label();
            this.cbStockIssueRate = new ComboBox();
            this.cbView = new ComboBox();
            this.label12 = new Label();
            this.txtCreditBills = new TextBox();
            this.lblCreditBills = new Label();
            this.lblBillDiscPer = new Label();
            this.txtBillDiscPer = new TextBox();
            this.grpDelivery = new GroupBox();
            this.txtDelvState = new TextBox();
            this.label18 = new Label();
            this.txtDelvGstNo = new TextBox();
            this.label17 = new Label();
            this.cbPartyBillingType = new ComboBox();
            this.txtDName = new TextBox();
            this.lblDName = new Label();
            this.txtDPhone = new TextBox();
            this.lblDAdd = new Label();
            this.lblDPhone = new Label();
            this.txtDAdd = new TextBox();
            this.txtDAdd2 = new TextBox();
            this.cbArea = new ComboBox();
            this.chbSunday = new CheckBox();
            this.lblArea = new Label();
            this.chbSaturday = new CheckBox();
            this.chbFriday = new CheckBox();
            this.chbThursday = new CheckBox();
            this.cbRoute = new ComboBox();
            this.chbWednesday = new CheckBox();
            this.cbMR = new ComboBox();
            this.lblRoute = new Label();
            this.chbTuesday = new CheckBox();
            this.chbMonday = new CheckBox();
            this.lblMR = new Label();
            this.lblCollectionDay = new Label();
            this.lblInterestPer = new Label();
            this.txtIntPer = new TextBox();
            this.txtCrDaysForInt = new TextBox();
            this.lblCrDaysForInt = new Label();
            this.cbCategory = new ComboBox();
            this.cbSalesRate = new ComboBox();
            this.lblSalesRate = new Label();
            this.cbTransport = new ComboBox();
            this.lblCategory = new Label();
            this.lblTransport = new Label();
            this.txtCrLimit = new TextBox();
            this.txtCrDays = new TextBox();
            this.cbFollowUp = new ComboBox();
            this.lblFollowUp = new Label();
            this.lblCrLimit = new Label();
            this.lblCrDays = new Label();
            this.txtSerTaxNo = new TextBox();
            this.lblSerTaxNo = new Label();
            this.txtPan = new TextBox();
            this.lblPan = new Label();
            this.tbPgVehicle = new TabPage();
            this.txtFitnessCertificateNo = new TextBox();
            this.label29 = new Label();
            this.dtpFitnessValidUpto = new DateTimePicker();
            this.label27 = new Label();
            this.label28 = new Label();
            this.cbTdsType = new ComboBox();
            this.lblTds = new Label();
            this.label23 = new Label();
            this.txtVehModel = new TextBox();
            this.label22 = new Label();
            this.txtVehPerValidInStates = new TextBox();
            this.dtpVehPerValidFromDate = new DateTimePicker();
            this.label20 = new Label();
            this.dtpVehPerValidUptoDate = new DateTimePicker();
            this.dtpDrivLivValidUpto = new DateTimePicker();
            this.dtpInsuValidUpto = new DateTimePicker();
            this.label9 = new Label();
            this.label10 = new Label();
            this.txtVehPermitIssuedFrom = new TextBox();
            this.txtVehPermitNo = new TextBox();
            this.label11 = new Label();
            this.label8 = new Label();
            this.txtVehMake = new TextBox();
            this.label7 = new Label();
            this.txtDriverLicenseNo = new TextBox();
            this.lblOpen = new Label();
            this.label1 = new Label();
            this.lblBehtiWebsiteLink = new Label();
            this.txtSize = new TextBox();
            this.txtBehtiWebsiteLink = new TextBox();
            this.lblSize = new Label();
            this.txtBehtiPassword = new TextBox();
            this.txtVehType = new TextBox();
            this.lblBehtiPassword = new Label();
            this.lblVehType = new Label();
            this.txtBehtiId = new TextBox();
            this.lblValidUptu = new Label();
            this.lblBehtiId = new Label();
            this.lblInsuranceCo = new Label();
            this.txtUnionAddress2 = new TextBox();
            this.txtChairPersonMobile = new TextBox();
            this.txtInsuranceCompany = new TextBox();
            this.txtUnionOffPhone = new TextBox();
            this.txtInsuranceNo = new TextBox();
            this.txtUnionName = new TextBox();
            this.lblInsuranceNo = new Label();
            this.txtExecutiveMobile = new TextBox();
            this.txtPanNo = new TextBox();
            this.lblPanNo = new Label();
            this.lblExecutiveMobile = new Label();
            this.txtChasisNo = new TextBox();
            this.txtExecutiveName = new TextBox();
            this.lblChasisNo = new Label();
            this.lblExecutiveName = new Label();
            this.txtEngineNo = new TextBox();
            this.lblChairPersonMobile = new Label();
            this.lblEngineNo = new Label();
            this.txtChairPersonName = new TextBox();
            this.lblChairPersonName = new Label();
            this.txtUnionRegNo = new TextBox();
            this.lblUnionRegNo = new Label();
            this.lblUnionOffPhone = new Label();
            this.txtUnionAddress = new TextBox();
            this.lblUnionAddress = new Label();
            this.lblUnionName = new Label();
            this.tbPgPersonal = new TabPage();
            this.btnWaterMark = new Button();
            this.pcbWaterMark = new PictureBox();
            this.btnUploadLogo = new Button();
            this.pcbLogo = new PictureBox();
            this.lblCalculationType = new Label();
            this.cbCalculationType = new ComboBox();
            this.lblAcNo = new Label();
            this.txtAcNo = new TextBox();
            this.lblIFSCCode = new Label();
            this.cbBank = new ComboBox();
            this.txtIFSCECode = new TextBox();
            this.txtBankAdd = new TextBox();
            this.lblBankAdd = new Label();
            this.txtBranch = new TextBox();
            this.lblBranch = new Label();
            this.lblBank = new Label();
            this.dtpDOM = new DateTimePicker();
            this.dtpDOB = new DateTimePicker();
            this.label16 = new Label();
            this.label15 = new Label();
            this.tbPgTyre = new TabPage();
            this.label5 = new Label();
            this.txtQTDQtrPer = new TextBox();
            this.label6 = new Label();
            this.txtQtdBillPer = new TextBox();
            this.label3 = new Label();
            this.txtCODQtrPer = new TextBox();
            this.label4 = new Label();
            this.txtCODBillDays = new TextBox();
            this.label2 = new Label();
            this.txtPPDQtrPer = new TextBox();
            this.lblPpdBillPer = new Label();
            this.txtPPDBillPer = new TextBox();
            this.tbPgRCM = new TabPage();
            this.cbHsnCodes = new ComboBox();
            this.label25 = new Label();
            this.cbReverseCharge = new ComboBox();
            this.label24 = new Label();
            this.cbBalanceType = new ComboBox();
            this.lblBalType = new Label();
            this.panel1 = new Panel();
            this.cbStatus = new ComboBox();
            this.label26 = new Label();
            this.txtShortName = new TextBox();
            this.lblShortName = new Label();
            this.cbParty = new ComboBox();
            this.txtOpenAmt = new TextBox();
            this.cbBalAmtType = new ComboBox();
            this.lblOpening = new Label();
            this.lblForList = new Label();
            this.lblHeader = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tbPgCorp.SuspendLayout();
            this.grbSez.SuspendLayout();
            this.tbPgOther.SuspendLayout();
            this.grpDelivery.SuspendLayout();
            this.tbPgVehicle.SuspendLayout();
            this.tbPgPersonal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbWaterMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).BeginInit();
            this.tbPgTyre.SuspendLayout();
            this.tbPgRCM.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = Color.WhiteSmoke;
            alternatingRowStyle.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            alternatingRowStyle.ForeColor = Color.Black;
            alternatingRowStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            alternatingRowStyle.SelectionForeColor = Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = Color.FromArgb(68, 18, 34);
            columnHeaderStyle.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = Color.White;
            columnHeaderStyle.SelectionBackColor = Color.White;
            columnHeaderStyle.SelectionForeColor = Color.FromArgb(68, 18, 34);
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridView1.ColumnHeadersHeight = 25;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = defaultCellStyle;
            this.dataGridView1.GridColor = Color.White;
            this.dataGridView1.Location = new Point(2, 644);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.FromArgb(68, 18, 34);
            rowHeaderStyle.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = Color.White;
            rowHeaderStyle.SelectionBackColor = Color.Blue;
            rowHeaderStyle.SelectionForeColor = Color.White;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowHeadersWidth = 15;
            rowStyle.BackColor = Color.White;
            rowStyle.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowStyle.ForeColor = Color.Black;
            rowStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            rowStyle.SelectionForeColor = Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = rowStyle;
            this.dataGridView1.Size = new Size(767, 150);
            this.dataGridView1.TabIndex = 40;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CurrentCellChanged += new EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.KeyPress += new KeyPressEventHandler(this.dataGridView1_KeyPress);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.Location = new Point(21, 1);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(47, 18);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.BorderStyle = BorderStyle.FixedSingle;
            this.txtCode.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new Point(123, 1);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new Size(107, 23);
            this.txtCode.TabIndex = 1;
            // 
            // lblPrintAs
            // 
            this.lblPrintAs.AutoSize = true;
            this.lblPrintAs.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintAs.Location = new Point(8, 43);
            this.lblPrintAs.Name = "lblPrintAs";
            this.lblPrintAs.Size = new Size(64, 18);
            this.lblPrintAs.TabIndex = 2;
            this.lblPrintAs.Text = "Print As";
            // 
            // txtPrintAs
            // 
            this.txtPrintAs.BorderStyle = BorderStyle.FixedSingle;
            this.txtPrintAs.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPrintAs.Location = new Point(115, 41);
            this.txtPrintAs.MaxLength = 80;
            this.txtPrintAs.Name = "txtPrintAs";
            this.txtPrintAs.Size = new Size(639, 26);
            this.txtPrintAs.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtPrintAs, "In Print This name will come");
            this.txtPrintAs.KeyPress += new KeyPressEventHandler(this.txtPrintAs_KeyPress);
            // 
            // lblUnderGrp
            // 
            this.lblUnderGrp.AutoSize = true;
            this.lblUnderGrp.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnderGrp.Location = new Point(8, 72);
            this.lblUnderGrp.Name = "lblUnderGrp";
            this.lblUnderGrp.Size = new Size(103, 18);
            this.lblUnderGrp.TabIndex = 4;
            this.lblUnderGrp.Text = "Under Group";
            // 
            // cbUnderGrp
            // 
            this.cbUnderGrp.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbUnderGrp.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbUnderGrp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUnderGrp.FlatStyle = FlatStyle.Flat;
            this.cbUnderGrp.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbUnderGrp.FormattingEnabled = true;
            this.cbUnderGrp.Location = new Point(115, 71);
            this.cbUnderGrp.Name = "cbUnderGrp";
            this.cbUnderGrp.Size = new Size(411, 26);
            this.cbUnderGrp.TabIndex = 5;
            this.cbUnderGrp.SelectedIndexChanged += new EventHandler(this.cbUnderGrp_SelectedIndexChanged);
            this.cbUnderGrp.KeyDown += new KeyEventHandler(this.cbUnderGrp_KeyDown);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(8, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(52, 18);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbPgCorp);
            this.tabControl1.Controls.Add(this.tbPgOther);
            this.tabControl1.Controls.Add(this.tbPgVehicle);
            this.tabControl1.Controls.Add(this.tbPgPersonal);
            this.tabControl1.Controls.Add(this.tbPgTyre);
            this.tabControl1.Controls.Add(this.tbPgRCM);
            this.tabControl1.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new Point(4, 136);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(767, 484);
            this.tabControl1.TabIndex = 14;
            this.tabControl1.KeyPress += new KeyPressEventHandler(this.tabControl1_KeyPress);
            // 
            // tbPgCorp
            // 
            this.tbPgCorp.BackColor = Color.FromArgb(192, 192, 255);
            this.tbPgCorp.Controls.Add(this.grbSez);
            this.tbPgCorp.Controls.Add(this.cbPin);
            this.tbPgCorp.Controls.Add(this.lblTptType);
            this.tbPgCorp.Controls.Add(this.cbTypeGST);
            this.tbPgCorp.Controls.Add(this.label19);
            this.tbPgCorp.Controls.Add(this.txtGSTNo);
            this.tbPgCorp.Controls.Add(this.label14);
            this.tbPgCorp.Controls.Add(this.dtpDLexpiry2);
            this.tbPgCorp.Controls.Add(this.dtpDLexpiry);
            this.tbPgCorp.Controls.Add(this.cbTptType);
            this.tbPgCorp.Controls.Add(this.txtAddress3);
            this.tbPgCorp.Controls.Add(this.txtAddress2);
            this.tbPgCorp.Controls.Add(this.txtMobile2);
            this.tbPgCorp.Controls.Add(this.txtMobile);
            this.tbPgCorp.Controls.Add(this.txtAddress);
            this.tbPgCorp.Controls.Add(this.txtFax);
            this.tbPgCorp.Controls.Add(this.txtPhone);
            this.tbPgCorp.Controls.Add(this.lbl_CConMobile2);
            this.tbPgCorp.Controls.Add(this.txtConPerson2);
            this.tbPgCorp.Controls.Add(this.lblDL2exiry);
            this.tbPgCorp.Controls.Add(this.lblDLexpiry);
            this.tbPgCorp.Controls.Add(this.lblDL2);
            this.tbPgCorp.Controls.Add(this.lbl_CConPerson2);
            this.tbPgCorp.Controls.Add(this.cbPlace);
            this.tbPgCorp.Controls.Add(this.txtDLNo2);
            this.tbPgCorp.Controls.Add(this.lblPlace);
            this.tbPgCorp.Controls.Add(this.txtDLNo);
            this.tbPgCorp.Controls.Add(this.lblDLNo);
            this.tbPgCorp.Controls.Add(this.txtConEmail);
            this.tbPgCorp.Controls.Add(this.lblConEmail);
            this.tbPgCorp.Controls.Add(this.txtDesig);
            this.tbPgCorp.Controls.Add(this.lblDesig);
            this.tbPgCorp.Controls.Add(this.lblMobile);
            this.tbPgCorp.Controls.Add(this.txtConPerson);
            this.tbPgCorp.Controls.Add(this.lblCountry);
            this.tbPgCorp.Controls.Add(this.cbCountry);
            this.tbPgCorp.Controls.Add(this.lblConPerson);
            this.tbPgCorp.Controls.Add(this.lblState);
            this.tbPgCorp.Controls.Add(this.txtWeb);
            this.tbPgCorp.Controls.Add(this.cbState);
            this.tbPgCorp.Controls.Add(this.lblWeb);
            this.tbPgCorp.Controls.Add(this.lblFax);
            this.tbPgCorp.Controls.Add(this.txtEmail);
            this.tbPgCorp.Controls.Add(this.lblEmail);
            this.tbPgCorp.Controls.Add(this.lblPhone);
            this.tbPgCorp.Controls.Add(this.cbDist);
            this.tbPgCorp.Controls.Add(this.lblPin);
            this.tbPgCorp.Controls.Add(this.lblDist);
            this.tbPgCorp.Controls.Add(this.lblAdd);
            this.tbPgCorp.ForeColor = Color.Black;
            this.tbPgCorp.Location = new Point(4, 23);
            this.tbPgCorp.Name = "tbPgCorp";
            this.tbPgCorp.Padding = new Padding(3);
            this.tbPgCorp.Size = new Size(759, 457);
            this.tbPgCorp.TabIndex = 0;
            this.tbPgCorp.Text = "Corp. Address";
            // 
            // grbSez
            // 
            this.grbSez.Controls.Add(this.rbtnNoSez);
            this.grbSez.Controls.Add(this.rbtnYesSEZ);
            this.grbSez.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grbSez.Location = new Point(133, 328);
            this.grbSez.Name = "grbSez";
            this.grbSez.Size = new Size(376, 31);
            this.grbSez.TabIndex = 49;
            this.grbSez.TabStop = false;
            this.grbSez.Text = "Special Economic Zone (SEZ)";
            this.grbSez.Visible = false;
            // 
            // rbtnNoSez
            // 
            this.rbtnNoSez.AutoSize = true;
            this.rbtnNoSez.Location = new Point(271, 10);
            this.rbtnNoSez.Name = "rbtnNoSez";
            this.rbtnNoSez.Size = new Size(46, 18);
            this.rbtnNoSez.TabIndex = 1;
            this.rbtnNoSez.TabStop = true;
            this.rbtnNoSez.Text = "NO";
            this.rbtnNoSez.UseVisualStyleBackColor = true;
            // 
            // rbtnYesSEZ
            // 
            this.rbtnYesSEZ.AutoSize = true;
            this.rbtnYesSEZ.Location = new Point(202, 9);
            this.rbtnYesSEZ.Name = "rbtnYesSEZ";
            this.rbtnYesSEZ.Size = new Size(52, 18);
            this.rbtnYesSEZ.TabIndex = 0;
            this.rbtnYesSEZ.TabStop = true;
            this.rbtnYesSEZ.Text = "YES";
            this.rbtnYesSEZ.UseVisualStyleBackColor = true;
            // 
            // cbPin
            // 
            this.cbPin.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbPin.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbPin.FlatStyle = FlatStyle.Flat;
            this.cbPin.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbPin.FormattingEnabled = true;
            this.cbPin.Location = new Point(676, 94);
            this.cbPin.MaxLength = 7;
            this.cbPin.Name = "cbPin";
            this.cbPin.Size = new Size(73, 24);
            this.cbPin.TabIndex = 10;
            this.cbPin.KeyDown += new KeyEventHandler(this.cbPin_KeyDown);
            this.cbPin.Leave += new EventHandler(this.cbPin_Leave);
            // 
            // lblTptType
            // 
            this.lblTptType.AutoSize = true;
            this.lblTptType.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTptType.Location = new Point(8, 419);
            this.lblTptType.Name = "lblTptType";
            this.lblTptType.Size = new Size(105, 18);
            this.lblTptType.TabIndex = 47;
            this.lblTptType.Text = "Trans/Vehicle";
            // 
            // cbTypeGST
            // 
            this.cbTypeGST.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbTypeGST.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbTypeGST.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTypeGST.FlatStyle = FlatStyle.Flat;
            this.cbTypeGST.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbTypeGST.FormattingEnabled = true;
            this.cbTypeGST.Items.AddRange(new object[] {
            "REGISTERED",
            "UNREGISTERED",
            "COMPOSITION",
            "RCM Compulsory",
            "GST REVERSAL",
            "UIN HOLDER"});
            this.cbTypeGST.Location = new Point(509, 301);
            this.cbTypeGST.Name = "cbTypeGST";
            this.cbTypeGST.Size = new Size(240, 24);
            this.cbTypeGST.TabIndex = 38;
            this.cbTypeGST.KeyDown += new KeyEventHandler(this.cbTypeGST_KeyDown);
            this.cbTypeGST.Leave += new EventHandler(this.cbTypeGST_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new Point(405, 302);
            this.label19.Name = "label19";
            this.label19.Size = new Size(43, 18);
            this.label19.TabIndex = 37;
            this.label19.Text = "Type";
            // 
            // txtGSTNo
            // 
            this.txtGSTNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtGSTNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGSTNo.Location = new Point(133, 300);
            this.txtGSTNo.MaxLength = 15;
            this.txtGSTNo.Name = "txtGSTNo";
            this.txtGSTNo.Size = new Size(255, 26);
            this.txtGSTNo.TabIndex = 36;
            this.txtGSTNo.KeyDown += new KeyEventHandler(this.txtGSTNo_KeyDown);
            this.txtGSTNo.Leave += new EventHandler(this.txtGSTNo_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(8, 302);
            this.label14.Name = "label14";
            this.label14.Size = new Size(72, 18);
            this.label14.TabIndex = 35;
            this.label14.Text = "GST NO.";
            // 
            // dtpDLexpiry2
            // 
            this.dtpDLexpiry2.Checked = false;
            this.dtpDLexpiry2.CustomFormat = "dd/MM/yyyy";
            this.dtpDLexpiry2.Format = DateTimePickerFormat.Custom;
            this.dtpDLexpiry2.Location = new Point(509, 389);
            this.dtpDLexpiry2.Name = "dtpDLexpiry2";
            this.dtpDLexpiry2.ShowCheckBox = true;
            this.dtpDLexpiry2.Size = new Size(115, 22);
            this.dtpDLexpiry2.TabIndex = 46;
            // 
            // dtpDLexpiry
            // 
            this.dtpDLexpiry.Checked = false;
            this.dtpDLexpiry.CustomFormat = "dd/MM/yyyy";
            this.dtpDLexpiry.Format = DateTimePickerFormat.Custom;
            this.dtpDLexpiry.Location = new Point(509, 362);
            this.dtpDLexpiry.Name = "dtpDLexpiry";
            this.dtpDLexpiry.ShowCheckBox = true;
            this.dtpDLexpiry.Size = new Size(115, 22);
            this.dtpDLexpiry.TabIndex = 42;
            // 
            // cbTptType
            // 
            this.cbTptType.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbTptType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbTptType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTptType.FlatStyle = FlatStyle.Flat;
            this.cbTptType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbTptType.FormattingEnabled = true;
            this.cbTptType.ItemHeight = 16;
            this.cbTptType.Items.AddRange(new object[] {
            "General",
            "Party",
            "Vehicle",
            "Self Vehicle",
            "Broker",
            "Consignee"});
            this.cbTptType.Location = new Point(133, 419);
            this.cbTptType.Name = "cbTptType";
            this.cbTptType.Size = new Size(255, 24);
            this.cbTptType.TabIndex = 48;
            this.cbTptType.SelectedIndexChanged += new EventHandler(this.cbTptType_SelectedIndexChanged);
            this.cbTptType.KeyPress += new KeyPressEventHandler(this.cbTptType_KeyPress);
            // 
            // txtAddress3
            // 
            this.txtAddress3.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress3.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3.Location = new Point(133, 61);
            this.txtAddress3.MaxLength = 80;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new Size(616, 26);
            this.txtAddress3.TabIndex = 3;
            this.txtAddress3.KeyPress += new KeyPressEventHandler(this.txtAddress3_KeyPress);
            // 
            // txtAddress2
            // 
            this.txtAddress2.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.Location = new Point(133, 33);
            this.txtAddress2.MaxLength = 80;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new Size(616, 26);
            this.txtAddress2.TabIndex = 2;
            this.txtAddress2.KeyPress += new KeyPressEventHandler(this.txtAddress2_KeyPress);
            // 
            // txtMobile2
            // 
            this.txtMobile2.BorderStyle = BorderStyle.FixedSingle;
            this.txtMobile2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMobile2.Location = new Point(509, 270);
            this.txtMobile2.MaxLength = 10;
            this.txtMobile2.Name = "txtMobile2";
            this.txtMobile2.Size = new Size(240, 26);
            this.txtMobile2.TabIndex = 34;
            this.txtMobile2.KeyPress += new KeyPressEventHandler(this.txtMobile2_KeyPress);
            this.txtMobile2.Leave += new EventHandler(this.txtMobile2_Leave);
            // 
            // txtMobile
            // 
            this.txtMobile.BorderStyle = BorderStyle.FixedSingle;
            this.txtMobile.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMobile.Location = new Point(509, 210);
            this.txtMobile.MaxLength = 10;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(240, 26);
            this.txtMobile.TabIndex = 26;
            this.txtMobile.KeyPress += new KeyPressEventHandler(this.txtMobile_KeyPress);
            this.txtMobile.Leave += new EventHandler(this.txtMobile_Leave);
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress.Location = new Point(133, 5);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(616, 26);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.KeyPress += new KeyPressEventHandler(this.txtAddress_KeyPress);
            // 
            // txtFax
            // 
            this.txtFax.BorderStyle = BorderStyle.FixedSingle;
            this.txtFax.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFax.Location = new Point(509, 150);
            this.txtFax.MaxLength = 12;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(240, 26);
            this.txtFax.TabIndex = 18;
            this.txtFax.KeyPress += new KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = BorderStyle.FixedSingle;
            this.txtPhone.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone.Location = new Point(133, 150);
            this.txtPhone.MaxLength = 22;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(255, 26);
            this.txtPhone.TabIndex = 16;
            this.txtPhone.KeyPress += new KeyPressEventHandler(this.txtPhone_KeyPress);
            // 
            // lbl_CConMobile2
            // 
            this.lbl_CConMobile2.AutoSize = true;
            this.lbl_CConMobile2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CConMobile2.Location = new Point(405, 274);
            this.lbl_CConMobile2.Name = "lbl_CConMobile2";
            this.lbl_CConMobile2.Size = new Size(75, 18);
            this.lbl_CConMobile2.TabIndex = 33;
            this.lbl_CConMobile2.Text = "Mobile 2 ";
            // 
            // txtConPerson2
            // 
            this.txtConPerson2.BorderStyle = BorderStyle.FixedSingle;
            this.txtConPerson2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtConPerson2.Location = new Point(133, 270);
            this.txtConPerson2.Name = "txtConPerson2";
            this.txtConPerson2.Size = new Size(255, 26);
            this.txtConPerson2.TabIndex = 32;
            this.txtConPerson2.KeyPress += new KeyPressEventHandler(this.txtConPerson2_KeyPress);
            // 
            // lblDL2exiry
            // 
            this.lblDL2exiry.AutoSize = true;
            this.lblDL2exiry.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDL2exiry.Location = new Point(405, 389);
            this.lblDL2exiry.Name = "lblDL2exiry";
            this.lblDL2exiry.Size = new Size(53, 18);
            this.lblDL2exiry.TabIndex = 45;
            this.lblDL2exiry.Text = "Expiry";
            // 
            // lblDLexpiry
            // 
            this.lblDLexpiry.AutoSize = true;
            this.lblDLexpiry.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDLexpiry.Location = new Point(405, 363);
            this.lblDLexpiry.Name = "lblDLexpiry";
            this.lblDLexpiry.Size = new Size(53, 18);
            this.lblDLexpiry.TabIndex = 41;
            this.lblDLexpiry.Text = "Expiry";
            // 
            // lblDL2
            // 
            this.lblDL2.AutoSize = true;
            this.lblDL2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDL2.Location = new Point(9, 391);
            this.lblDL2.Name = "lblDL2";
            this.lblDL2.Size = new Size(83, 18);
            this.lblDL2.TabIndex = 43;
            this.lblDL2.Text = "D.L. No. 2";
            // 
            // lbl_CConPerson2
            // 
            this.lbl_CConPerson2.AutoSize = true;
            this.lbl_CConPerson2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CConPerson2.Location = new Point(8, 274);
            this.lbl_CConPerson2.Name = "lbl_CConPerson2";
            this.lbl_CConPerson2.Size = new Size(111, 18);
            this.lbl_CConPerson2.TabIndex = 31;
            this.lbl_CConPerson2.Text = "Contact Per 2";
            // 
            // cbPlace
            // 
            this.cbPlace.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbPlace.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbPlace.FlatStyle = FlatStyle.Flat;
            this.cbPlace.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbPlace.FormattingEnabled = true;
            this.cbPlace.Location = new Point(471, 122);
            this.cbPlace.Name = "cbPlace";
            this.cbPlace.Size = new Size(278, 24);
            this.cbPlace.TabIndex = 14;
            this.cbPlace.KeyDown += new KeyEventHandler(this.cbPlace_KeyDown);
            this.cbPlace.KeyPress += new KeyPressEventHandler(this.cbPlace_KeyPress);
            this.cbPlace.Leave += new EventHandler(this.cbPlace_Leave);
            // 
            // txtDLNo2
            // 
            this.txtDLNo2.BorderStyle = BorderStyle.FixedSingle;
            this.txtDLNo2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDLNo2.Location = new Point(133, 389);
            this.txtDLNo2.MaxLength = 60;
            this.txtDLNo2.Name = "txtDLNo2";
            this.txtDLNo2.Size = new Size(255, 26);
            this.txtDLNo2.TabIndex = 44;
            this.txtDLNo2.KeyPress += new KeyPressEventHandler(this.txtDLNo2_KeyPress);
            // 
            // lblPlace
            // 
            this.lblPlace.AutoSize = true;
            this.lblPlace.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlace.Location = new Point(405, 127);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new Size(46, 18);
            this.lblPlace.TabIndex = 13;
            this.lblPlace.Text = "Place";
            // 
            // txtDLNo
            // 
            this.txtDLNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtDLNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDLNo.Location = new Point(133, 361);
            this.txtDLNo.MaxLength = 60;
            this.txtDLNo.Name = "txtDLNo";
            this.txtDLNo.Size = new Size(255, 26);
            this.txtDLNo.TabIndex = 40;
            this.txtDLNo.KeyPress += new KeyPressEventHandler(this.txtDLNo_KeyPress);
            // 
            // lblDLNo
            // 
            this.lblDLNo.AutoSize = true;
            this.lblDLNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDLNo.Location = new Point(8, 363);
            this.lblDLNo.Name = "lblDLNo";
            this.lblDLNo.Size = new Size(68, 18);
            this.lblDLNo.TabIndex = 39;
            this.lblDLNo.Text = "D.L. No.";
            // 
            // txtConEmail
            // 
            this.txtConEmail.BorderStyle = BorderStyle.FixedSingle;
            this.txtConEmail.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtConEmail.Location = new Point(509, 239);
            this.txtConEmail.Name = "txtConEmail";
            this.txtConEmail.Size = new Size(240, 26);
            this.txtConEmail.TabIndex = 30;
            this.txtConEmail.KeyPress += new KeyPressEventHandler(this.txtConEmail_KeyPress);
            // 
            // lblConEmail
            // 
            this.lblConEmail.AutoSize = true;
            this.lblConEmail.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblConEmail.Location = new Point(405, 243);
            this.lblConEmail.Name = "lblConEmail";
            this.lblConEmail.Size = new Size(54, 18);
            this.lblConEmail.TabIndex = 29;
            this.lblConEmail.Text = "E-mail";
            // 
            // txtDesig
            // 
            this.txtDesig.BorderStyle = BorderStyle.FixedSingle;
            this.txtDesig.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDesig.Location = new Point(133, 240);
            this.txtDesig.Name = "txtDesig";
            this.txtDesig.Size = new Size(255, 26);
            this.txtDesig.TabIndex = 28;
            this.txtDesig.KeyPress += new KeyPressEventHandler(this.txtDesig_KeyPress);
            // 
            // lblDesig
            // 
            this.lblDesig.AutoSize = true;
            this.lblDesig.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDesig.Location = new Point(8, 243);
            this.lblDesig.Name = "lblDesig";
            this.lblDesig.Size = new Size(94, 18);
            this.lblDesig.TabIndex = 27;
            this.lblDesig.Text = "Designation";
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMobile.Location = new Point(405, 215);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new Size(60, 18);
            this.lblMobile.TabIndex = 25;
            this.lblMobile.Text = "Mobile ";
            // 
            // txtConPerson
            // 
            this.txtConPerson.BorderStyle = BorderStyle.FixedSingle;
            this.txtConPerson.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtConPerson.Location = new Point(133, 210);
            this.txtConPerson.MaxLength = 30;
            this.txtConPerson.Name = "txtConPerson";
            this.txtConPerson.Size = new Size(255, 26);
            this.txtConPerson.TabIndex = 24;
            this.txtConPerson.KeyPress += new KeyPressEventHandler(this.txtConPerson_KeyPress);
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCountry.Location = new Point(8, 95);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new Size(68, 18);
            this.lblCountry.TabIndex = 4;
            this.lblCountry.Text = "Country";
            // 
            // cbCountry
            // 
            this.cbCountry.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbCountry.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCountry.FlatStyle = FlatStyle.Flat;
            this.cbCountry.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbCountry.FormattingEnabled = true;
            this.cbCountry.ItemHeight = 16;
            this.cbCountry.Location = new Point(133, 93);
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new Size(255, 24);
            this.cbCountry.TabIndex = 5;
            this.cbCountry.SelectedIndexChanged += new EventHandler(this.cbCountry_SelectedIndexChanged);
            this.cbCountry.KeyDown += new KeyEventHandler(this.cbCountry_KeyDown);
            this.cbCountry.Leave += new EventHandler(this.cbCountry_Leave);
            // 
            // lblConPerson
            // 
            this.lblConPerson.AutoSize = true;
            this.lblConPerson.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblConPerson.Location = new Point(8, 213);
            this.lblConPerson.Name = "lblConPerson";
            this.lblConPerson.Size = new Size(123, 18);
            this.lblConPerson.TabIndex = 23;
            this.lblConPerson.Text = "Contact Person";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblState.Location = new Point(405, 95);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(48, 18);
            this.lblState.TabIndex = 6;
            this.lblState.Text = "State";
            // 
            // txtWeb
            // 
            this.txtWeb.BorderStyle = BorderStyle.FixedSingle;
            this.txtWeb.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWeb.Location = new Point(509, 179);
            this.txtWeb.MaxLength = 50;
            this.txtWeb.Name = "txtWeb";
            this.txtWeb.Size = new Size(240, 26);
            this.txtWeb.TabIndex = 22;
            this.txtWeb.KeyPress += new KeyPressEventHandler(this.txtWeb_KeyPress);
            // 
            // cbState
            // 
            this.cbState.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbState.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbState.DropDownWidth = 200;
            this.cbState.FlatStyle = FlatStyle.Flat;
            this.cbState.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbState.FormattingEnabled = true;
            this.cbState.IntegralHeight = false;
            this.cbState.ItemHeight = 16;
            this.cbState.Location = new Point(471, 93);
            this.cbState.Name = "cbState";
            this.cbState.Size = new Size(174, 24);
            this.cbState.TabIndex = 7;
            this.cbState.SelectedIndexChanged += new EventHandler(this.cbState_SelectedIndexChanged);
            this.cbState.KeyDown += new KeyEventHandler(this.cbState_KeyDown);
            this.cbState.KeyPress += new KeyPressEventHandler(this.cbState_KeyPress);
            this.cbState.Leave += new EventHandler(this.cbState_Leave);
            // 
            // lblWeb
            // 
            this.lblWeb.AutoSize = true;
            this.lblWeb.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWeb.Location = new Point(405, 184);
            this.lblWeb.Name = "lblWeb";
            this.lblWeb.Size = new Size(66, 18);
            this.lblWeb.TabIndex = 21;
            this.lblWeb.Text = "Website";
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFax.Location = new Point(405, 155);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new Size(65, 18);
            this.lblFax.TabIndex = 17;
            this.lblFax.Text = "Fax No.";
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = BorderStyle.FixedSingle;
            this.txtEmail.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new Point(133, 180);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(255, 26);
            this.txtEmail.TabIndex = 20;
            this.txtEmail.KeyPress += new KeyPressEventHandler(this.txtEmail_KeyPress);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new Point(8, 184);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(54, 18);
            this.lblEmail.TabIndex = 19;
            this.lblEmail.Text = "E-mail";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.Location = new Point(8, 155);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(85, 18);
            this.lblPhone.TabIndex = 15;
            this.lblPhone.Text = "Phone No.";
            // 
            // cbDist
            // 
            this.cbDist.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbDist.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbDist.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDist.FlatStyle = FlatStyle.Flat;
            this.cbDist.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDist.FormattingEnabled = true;
            this.cbDist.Location = new Point(133, 122);
            this.cbDist.Name = "cbDist";
            this.cbDist.Size = new Size(255, 24);
            this.cbDist.TabIndex = 12;
            this.cbDist.SelectedIndexChanged += new EventHandler(this.cbDist_SelectedIndexChanged);
            this.cbDist.KeyDown += new KeyEventHandler(this.cbDist_KeyDown);
            this.cbDist.KeyPress += new KeyPressEventHandler(this.cbDist_KeyPress);
            this.cbDist.Leave += new EventHandler(this.cbDist_Leave);
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPin.Location = new Point(648, 95);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new Size(27, 16);
            this.lblPin.TabIndex = 9;
            this.lblPin.Text = "Pin";
            // 
            // lblDist
            // 
            this.lblDist.AutoSize = true;
            this.lblDist.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDist.Location = new Point(8, 125);
            this.lblDist.Name = "lblDist";
            this.lblDist.Size = new Size(59, 18);
            this.lblDist.TabIndex = 11;
            this.lblDist.Text = "District";
            // 
            // lblAdd
            // 
            this.lblAdd.AutoSize = true;
            this.lblAdd.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdd.Location = new Point(8, 8);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new Size(67, 18);
            this.lblAdd.TabIndex = 0;
            this.lblAdd.Text = "Address";
            // 
            // tbPgOther
            // 
            this.tbPgOther.BackColor = Color.FromArgb(192, 192, 255);
            this.tbPgOther.Controls.Add(this.txtAadharNo);
            this.tbPgOther.Controls.Add(this.label21);
            this.tbPgOther.Controls.Add(this.dtpCstDate);
            this.tbPgOther.Controls.Add(this.dtpTinDate);
            this.tbPgOther.Controls.Add(this.txtTinHeading);
            this.tbPgOther.Controls.Add(this.lblTin);
            this.tbPgOther.Controls.Add(this.lblCstDate);
            this.tbPgOther.Controls.Add(this.lblTinDate);
            this.tbPgOther.Controls.Add(this.txtTin);
            this.tbPgOther.Controls.Add(this.txtCst);
            this.tbPgOther.Controls.Add(this.lblCst);
            this.tbPgOther.Controls.Add(this.txtCstHeading);
            this.tbPgOther.Controls.Add(this.txtExciseRegNo);
            this.tbPgOther.Controls.Add(this.label13);
            this.tbPgOther.Controls.Add(this.lblStIssueRate);
            this.tbPgOther.Controls.Add(this.cbStockIssueRate);
            this.tbPgOther.Controls.Add(this.cbView);
            this.tbPgOther.Controls.Add(this.label12);
            this.tbPgOther.Controls.Add(this.txtCreditBills);
            this.tbPgOther.Controls.Add(this.lblCreditBills);
            this.tbPgOther.Controls.Add(this.lblBillDiscPer);
            this.tbPgOther.Controls.Add(this.txtBillDiscPer);
            this.tbPgOther.Controls.Add(this.grpDelivery);
            this.tbPgOther.Controls.Add(this.cbArea);
            this.tbPgOther.Controls.Add(this.chbSunday);
            this.tbPgOther.Controls.Add(this.lblArea);
            this.tbPgOther.Controls.Add(this.chbSaturday);
            this.tbPgOther.Controls.Add(this.chbFriday);
            this.tbPgOther.Controls.Add(this.chbThursday);
            this.tbPgOther.Controls.Add(this.cbRoute);
            this.tbPgOther.Controls.Add(this.chbWednesday);
            this.tbPgOther.Controls.Add(this.cbMR);
            this.tbPgOther.Controls.Add(this.lblRoute);
            this.tbPgOther.Controls.Add(this.chbTuesday);
            this.tbPgOther.Controls.Add(this.chbMonday);
            this.tbPgOther.Controls.Add(this.lblMR);
            this.tbPgOther.Controls.Add(this.lblCollectionDay);
            this.tbPgOther.Controls.Add(this.lblInterestPer);
            this.tbPgOther.Controls.Add(this.txtIntPer);
            this.tbPgOther.Controls.Add(this.txtCrDaysForInt);
            this.tbPgOther.Controls.Add(this.lblCrDaysForInt);
            this.tbPgOther.Controls.Add(this.cbCategory);
            this.tbPgOther.Controls.Add(this.cbSalesRate);
            this.tbPgOther.Controls.Add(this.lblSalesRate);
            this.tbPgOther.Controls.Add(this.cbTransport);
            this.tbPgOther.Controls.Add(this.lblCategory);
            this.tbPgOther.Controls.Add(this.lblTransport);
            this.tbPgOther.Controls.Add(this.txtCrLimit);
            this.tbPgOther.Controls.Add(this.txtCrDays);
            this.tbPgOther.Controls.Add(this.cbFollowUp);
            this.tbPgOther.Controls.Add(this.lblFollowUp);
            this.tbPgOther.Controls.Add(this.lblCrLimit);
            this.tbPgOther.Controls.Add(this.lblCrDays);
            this.tbPgOther.Controls.Add(this.txtSerTaxNo);
            this.tbPgOther.Controls.Add(this.lblSerTaxNo);
            this.tbPgOther.Controls.Add(this.txtPan);
            this.tbPgOther.Controls.Add(this.lblPan);
            this.tbPgOther.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbPgOther.ForeColor = Color.Black;
            this.tbPgOther.Location = new Point(4, 23);
            this.tbPgOther.Name = "tbPgOther";
            this.tbPgOther.Size = new Size(759, 457);
            this.tbPgOther.TabIndex = 3;
            this.tbPgOther.Text = "Other Details";
            // 
            // txtAadharNo
            // 
            this.txtAadharNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtAadharNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAadharNo.Location = new Point(114, 108);
            this.txtAadharNo.MaxLength = 12;
            this.txtAadharNo.Name = "txtAadharNo";
            this.txtAadharNo.Size = new Size(255, 26);
            this.txtAadharNo.TabIndex = 117;
            this.txtAadharNo.KeyDown += new KeyEventHandler(this.txtAadharNo_KeyDown);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new Point(3, 113);
            this.label21.Name = "label21";
            this.label21.Size = new Size(103, 18);
            this.label21.TabIndex = 116;
            this.label21.Text = "AADHAR NO.";
            // 
            // dtpCstDate
            // 
            this.dtpCstDate.Checked = false;
            this.dtpCstDate.CustomFormat = "dd/MM/yyyy";
            this.dtpCstDate.Format = DateTimePickerFormat.Custom;
            this.dtpCstDate.Location = new Point(615, 39);
            this.dtpCstDate.Name = "dtpCstDate";
            this.dtpCstDate.ShowCheckBox = true;
            this.dtpCstDate.Size = new Size(115, 21);
            this.dtpCstDate.TabIndex = 113;
            this.dtpCstDate.KeyDown += new KeyEventHandler(this.dtpCstDate_KeyDown);
            // 
            // dtpTinDate
            // 
            this.dtpTinDate.Checked = false;
            this.dtpTinDate.CustomFormat = "dd/MM/yyyy";
            this.dtpTinDate.Format = DateTimePickerFormat.Custom;
            this.dtpTinDate.Location = new Point(615, 7);
            this.dtpTinDate.Name = "dtpTinDate";
            this.dtpTinDate.ShowCheckBox = true;
            this.dtpTinDate.Size = new Size(115, 21);
            this.dtpTinDate.TabIndex = 53;
            this.dtpTinDate.KeyDown += new KeyEventHandler(this.dtpTinDate_KeyDown);
            // 
            // txtTinHeading
            // 
            this.txtTinHeading.BorderStyle = BorderStyle.FixedSingle;
            this.txtTinHeading.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTinHeading.Location = new Point(114, 7);
            this.txtTinHeading.MaxLength = 12;
            this.txtTinHeading.Name = "txtTinHeading";
            this.txtTinHeading.Size = new Size(123, 26);
            this.txtTinHeading.TabIndex = 50;
            // 
            // lblTin
            // 
            this.lblTin.AutoSize = true;
            this.lblTin.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTin.Location = new Point(4, 9);
            this.lblTin.Name = "lblTin";
            this.lblTin.Size = new Size(64, 18);
            this.lblTin.TabIndex = 49;
            this.lblTin.Text = "TIN No.";
            // 
            // lblCstDate
            // 
            this.lblCstDate.AutoSize = true;
            this.lblCstDate.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCstDate.Location = new Point(568, 42);
            this.lblCstDate.Name = "lblCstDate";
            this.lblCstDate.Size = new Size(43, 18);
            this.lblCstDate.TabIndex = 115;
            this.lblCstDate.Text = "Date";
            // 
            // lblTinDate
            // 
            this.lblTinDate.AutoSize = true;
            this.lblTinDate.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTinDate.Location = new Point(569, 10);
            this.lblTinDate.Name = "lblTinDate";
            this.lblTinDate.Size = new Size(43, 18);
            this.lblTinDate.TabIndex = 52;
            this.lblTinDate.Text = "Date";
            // 
            // txtTin
            // 
            this.txtTin.BorderStyle = BorderStyle.FixedSingle;
            this.txtTin.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTin.Location = new Point(243, 7);
            this.txtTin.MaxLength = 12;
            this.txtTin.Name = "txtTin";
            this.txtTin.Size = new Size(322, 26);
            this.txtTin.TabIndex = 51;
            this.txtTin.KeyDown += new KeyEventHandler(this.txtTin_KeyDown);
            // 
            // txtCst
            // 
            this.txtCst.BorderStyle = BorderStyle.FixedSingle;
            this.txtCst.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCst.Location = new Point(243, 39);
            this.txtCst.MaxLength = 12;
            this.txtCst.Name = "txtCst";
            this.txtCst.Size = new Size(322, 26);
            this.txtCst.TabIndex = 111;
            this.txtCst.KeyDown += new KeyEventHandler(this.txtCst_KeyDown);
            // 
            // lblCst
            // 
            this.lblCst.AutoSize = true;
            this.lblCst.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCst.Location = new Point(4, 39);
            this.lblCst.Name = "lblCst";
            this.lblCst.Size = new Size(69, 18);
            this.lblCst.TabIndex = 112;
            this.lblCst.Text = "CST No.";
            // 
            // txtCstHeading
            // 
            this.txtCstHeading.BorderStyle = BorderStyle.FixedSingle;
            this.txtCstHeading.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCstHeading.Location = new Point(114, 39);
            this.txtCstHeading.MaxLength = 12;
            this.txtCstHeading.Name = "txtCstHeading";
            this.txtCstHeading.Size = new Size(123, 26);
            this.txtCstHeading.TabIndex = 109;
            // 
            // txtExciseRegNo
            // 
            this.txtExciseRegNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtExciseRegNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtExciseRegNo.Location = new Point(513, 108);
            this.txtExciseRegNo.MaxLength = 20;
            this.txtExciseRegNo.Name = "txtExciseRegNo";
            this.txtExciseRegNo.Size = new Size(240, 26);
            this.txtExciseRegNo.TabIndex = 66;
            this.txtExciseRegNo.KeyDown += new KeyEventHandler(this.txtExciseRegNo_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(387, 113);
            this.label13.Name = "label13";
            this.label13.Size = new Size(123, 18);
            this.label13.TabIndex = 105;
            this.label13.Text = "Excise Reg. No.";
            // 
            // lblStIssueRate
            // 
            this.lblStIssueRate.AutoSize = true;
            this.lblStIssueRate.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStIssueRate.Location = new Point(501, 172);
            this.lblStIssueRate.Name = "lblStIssueRate";
            this.lblStIssueRate.Size = new Size(68, 18);
            this.lblStIssueRate.TabIndex = 98;
            this.lblStIssueRate.Text = "St.Issue";
            // 
            // cbStockIssueRate
            // 
            this.cbStockIssueRate.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbStockIssueRate.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbStockIssueRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStockIssueRate.FlatStyle = FlatStyle.Flat;
            this.cbStockIssueRate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbStockIssueRate.FormattingEnabled = true;
            this.cbStockIssueRate.Items.AddRange(new object[] {
            "Rate1",
            "Rate2",
            "Rate3",
            "Rate4",
            "Rate5",
            "Rate6",
            "Rate7",
            "Rate8",
            "Rate9",
            "Rate10"});
            this.cbStockIssueRate.Location = new Point(571, 170);
            this.cbStockIssueRate.Name = "cbStockIssueRate";
            this.cbStockIssueRate.Size = new Size(71, 24);
            this.cbStockIssueRate.TabIndex = 97;
            this.cbStockIssueRate.KeyPress += new KeyPressEventHandler(this.cbStockIssueRate_KeyPress);
            // 
            // cbView
            // 
            this.cbView.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbView.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbView.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbView.FlatStyle = FlatStyle.Flat;
            this.cbView.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbView.FormattingEnabled = true;
            this.cbView.Items.AddRange(new object[] {
            "Show",
            "Hide"});
            this.cbView.Location = new Point(691, 171);
            this.cbView.Name = "cbView";
            this.cbView.Size = new Size(64, 24);
            this.cbView.TabIndex = 96;
            this.cbView.KeyPress += new KeyPressEventHandler(this.cbView_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(647, 174);
            this.label12.Name = "label12";
            this.label12.Size = new Size(43, 18);
            this.label12.TabIndex = 95;
            this.label12.Text = "View";
            // 
            // txtCreditBills
            // 
            this.txtCreditBills.BorderStyle = BorderStyle.FixedSingle;
            this.txtCreditBills.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCreditBills.Location = new Point(115, 168);
            this.txtCreditBills.MaxLength = 3;
            this.txtCreditBills.Name = "txtCreditBills";
            this.txtCreditBills.RightToLeft = RightToLeft.Yes;
            this.txtCreditBills.Size = new Size(59, 26);
            this.txtCreditBills.TabIndex = 94;
            this.txtCreditBills.KeyPress += new KeyPressEventHandler(this.txtCreditBills_KeyPress);
            this.txtCreditBills.Leave += new EventHandler(this.txtCreditBills_Leave);
            // 
            // lblCreditBills
            // 
            this.lblCreditBills.AutoSize = true;
            this.lblCreditBills.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCreditBills.Location = new Point(4, 174);
            this.lblCreditBills.Name = "lblCreditBills";
            this.lblCreditBills.Size = new Size(84, 18);
            this.lblCreditBills.TabIndex = 93;
            this.lblCreditBills.Text = "Credit Bills";
            // 
            // lblBillDiscPer
            // 
            this.lblBillDiscPer.AutoSize = true;
            this.lblBillDiscPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBillDiscPer.Location = new Point(604, 238);
            this.lblBillDiscPer.Name = "lblBillDiscPer";
            this.lblBillDiscPer.Size = new Size(83, 18);
            this.lblBillDiscPer.TabIndex = 92;
            this.lblBillDiscPer.Text = "Bill Disc.%";
            // 
            // txtBillDiscPer
            // 
            this.txtBillDiscPer.BorderStyle = BorderStyle.FixedSingle;
            this.txtBillDiscPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBillDiscPer.Location = new Point(691, 235);
            this.txtBillDiscPer.MaxLength = 5;
            this.txtBillDiscPer.Name = "txtBillDiscPer";
            this.txtBillDiscPer.RightToLeft = RightToLeft.Yes;
            this.txtBillDiscPer.Size = new Size(63, 26);
            this.txtBillDiscPer.TabIndex = 91;
            this.txtBillDiscPer.KeyPress += new KeyPressEventHandler(this.txtBillDiscPer_KeyPress);
            this.txtBillDiscPer.Leave += new EventHandler(this.txtBillDiscPer_Leave);
            // 
            // grpDelivery
            // 
            this.grpDelivery.Controls.Add(this.txtDelvState);
            this.grpDelivery.Controls.Add(this.label18);
            this.grpDelivery.Controls.Add(this.txtDelvGstNo);
            this.grpDelivery.Controls.Add(this.label17);
            this.grpDelivery.Controls.Add(this.cbPartyBillingType);
            this.grpDelivery.Controls.Add(this.txtDName);
            this.grpDelivery.Controls.Add(this.lblDName);
            this.grpDelivery.Controls.Add(this.txtDPhone);
            this.grpDelivery.Controls.Add(this.lblDAdd);
            this.grpDelivery.Controls.Add(this.lblDPhone);
            this.grpDelivery.Controls.Add(this.txtDAdd);
            this.grpDelivery.Controls.Add(this.txtDAdd2);
            this.grpDelivery.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpDelivery.Location = new Point(3, 311);
            this.grpDelivery.Name = "grpDelivery";
            this.grpDelivery.Size = new Size(754, 133);
            this.grpDelivery.TabIndex = 67;
            this.grpDelivery.TabStop = false;
            this.grpDelivery.Text = "Delivery Detail";
            // 
            // txtDelvState
            // 
            this.txtDelvState.BorderStyle = BorderStyle.FixedSingle;
            this.txtDelvState.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDelvState.Location = new Point(538, 102);
            this.txtDelvState.MaxLength = 50;
            this.txtDelvState.Name = "txtDelvState";
            this.txtDelvState.Size = new Size(212, 26);
            this.txtDelvState.TabIndex = 73;
            this.txtDelvState.KeyDown += new KeyEventHandler(this.txtDelvState_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(484, 106);
            this.label18.Name = "label18";
            this.label18.Size = new Size(48, 18);
            this.label18.TabIndex = 72;
            this.label18.Text = "State";
            // 
            // txtDelvGstNo
            // 
            this.txtDelvGstNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtDelvGstNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDelvGstNo.Location = new Point(332, 102);
            this.txtDelvGstNo.MaxLength = 15;
            this.txtDelvGstNo.Name = "txtDelvGstNo";
            this.txtDelvGstNo.Size = new Size(146, 26);
            this.txtDelvGstNo.TabIndex = 71;
            this.txtDelvGstNo.KeyDown += new KeyEventHandler(this.txtDelvGstNo_KeyDown);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new Point(261, 105);
            this.label17.Name = "label17";
            this.label17.Size = new Size(70, 18);
            this.label17.TabIndex = 70;
            this.label17.Text = "GST No.";
            // 
            // cbPartyBillingType
            // 
            this.cbPartyBillingType.AutoCompleteMode = AutoCompleteMode.Append;
            this.cbPartyBillingType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbPartyBillingType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartyBillingType.FlatStyle = FlatStyle.Flat;
            this.cbPartyBillingType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbPartyBillingType.FormattingEnabled = true;
            this.cbPartyBillingType.Items.AddRange(new object[] {
            "BILL",
            "ESTIMATE",
            "BILL + ESTIMATE"});
            this.cbPartyBillingType.Location = new Point(9, 73);
            this.cbPartyBillingType.Name = "cbPartyBillingType";
            this.cbPartyBillingType.Size = new Size(33, 24);
            this.cbPartyBillingType.TabIndex = 69;
            this.cbPartyBillingType.Visible = false;
            this.cbPartyBillingType.KeyPress += new KeyPressEventHandler(this.cbPartyType_KeyPress);
            // 
            // txtDName
            // 
            this.txtDName.BorderStyle = BorderStyle.FixedSingle;
            this.txtDName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDName.Location = new Point(103, 16);
            this.txtDName.MaxLength = 80;
            this.txtDName.Name = "txtDName";
            this.txtDName.Size = new Size(648, 26);
            this.txtDName.TabIndex = 65;
            this.txtDName.KeyPress += new KeyPressEventHandler(this.txtDName_KeyPress);
            // 
            // lblDName
            // 
            this.lblDName.AutoSize = true;
            this.lblDName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDName.Location = new Point(6, 19);
            this.lblDName.Name = "lblDName";
            this.lblDName.Size = new Size(52, 18);
            this.lblDName.TabIndex = 53;
            this.lblDName.Text = "Name";
            // 
            // txtDPhone
            // 
            this.txtDPhone.BorderStyle = BorderStyle.FixedSingle;
            this.txtDPhone.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDPhone.Location = new Point(103, 101);
            this.txtDPhone.MaxLength = 22;
            this.txtDPhone.Name = "txtDPhone";
            this.txtDPhone.Size = new Size(155, 26);
            this.txtDPhone.TabIndex = 68;
            this.txtDPhone.KeyPress += new KeyPressEventHandler(this.txtDPhone_KeyPress);
            // 
            // lblDAdd
            // 
            this.lblDAdd.AutoSize = true;
            this.lblDAdd.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDAdd.Location = new Point(5, 48);
            this.lblDAdd.Name = "lblDAdd";
            this.lblDAdd.Size = new Size(67, 18);
            this.lblDAdd.TabIndex = 55;
            this.lblDAdd.Text = "Address";
            // 
            // lblDPhone
            // 
            this.lblDPhone.AutoSize = true;
            this.lblDPhone.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDPhone.Location = new Point(6, 104);
            this.lblDPhone.Name = "lblDPhone";
            this.lblDPhone.Size = new Size(85, 18);
            this.lblDPhone.TabIndex = 58;
            this.lblDPhone.Text = "Phone No.";
            // 
            // txtDAdd
            // 
            this.txtDAdd.BorderStyle = BorderStyle.FixedSingle;
            this.txtDAdd.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDAdd.Location = new Point(103, 45);
            this.txtDAdd.MaxLength = 80;
            this.txtDAdd.Name = "txtDAdd";
            this.txtDAdd.Size = new Size(647, 26);
            this.txtDAdd.TabIndex = 66;
            this.txtDAdd.KeyPress += new KeyPressEventHandler(this.txtDAdd_KeyPress);
            // 
            // txtDAdd2
            // 
            this.txtDAdd2.BorderStyle = BorderStyle.FixedSingle;
            this.txtDAdd2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDAdd2.Location = new Point(103, 73);
            this.txtDAdd2.MaxLength = 80;
            this.txtDAdd2.Name = "txtDAdd2";
            this.txtDAdd2.Size = new Size(647, 26);
            this.txtDAdd2.TabIndex = 67;
            this.txtDAdd2.KeyPress += new KeyPressEventHandler(this.txtDAdd2_KeyPress);
            // 
            // cbArea
            // 
            this.cbArea.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbArea.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbArea.FlatStyle = FlatStyle.Flat;
            this.cbArea.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbArea.FormattingEnabled = true;
            this.cbArea.Location = new Point(590, 267);
            this.cbArea.Name = "cbArea";
            this.cbArea.Size = new Size(164, 22);
            this.cbArea.TabIndex = 64;
            this.cbArea.KeyPress += new KeyPressEventHandler(this.cbArea_KeyPress);
            // 
            // chbSunday
            // 
            this.chbSunday.AutoSize = true;
            this.chbSunday.FlatAppearance.BorderColor = Color.White;
            this.chbSunday.FlatAppearance.BorderSize = 2;
            this.chbSunday.FlatStyle = FlatStyle.Flat;
            this.chbSunday.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chbSunday.Location = new Point(537, 234);
            this.chbSunday.Name = "chbSunday";
            this.chbSunday.Size = new Size(49, 20);
            this.chbSunday.TabIndex = 56;
            this.chbSunday.Text = "Sun";
            this.chbSunday.UseVisualStyleBackColor = true;
            this.chbSunday.KeyPress += new KeyPressEventHandler(this.chbSunday_KeyPress);
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblArea.Location = new Point(548, 267);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new Size(42, 18);
            this.lblArea.TabIndex = 41;
            this.lblArea.Text = "Area";
            // 
            // chbSaturday
            // 
            this.chbSaturday.AutoSize = true;
            this.chbSaturday.FlatAppearance.BorderColor = Color.White;
            this.chbSaturday.FlatAppearance.BorderSize = 2;
            this.chbSaturday.FlatStyle = FlatStyle.Flat;
            this.chbSaturday.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chbSaturday.Location = new Point(471, 235);
            this.chbSaturday.Name = "chbSaturday";
            this.chbSaturday.Size = new Size(47, 20);
            this.chbSaturday.TabIndex = 55;
            this.chbSaturday.Text = "Sat";
            this.chbSaturday.UseVisualStyleBackColor = true;
            this.chbSaturday.KeyPress += new KeyPressEventHandler(this.chbSaturday_KeyPress);
            // 
            // chbFriday
            // 
            this.chbFriday.AutoSize = true;
            this.chbFriday.FlatAppearance.BorderColor = Color.White;
            this.chbFriday.FlatAppearance.BorderSize = 2;
            this.chbFriday.FlatStyle = FlatStyle.Flat;
            this.chbFriday.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chbFriday.Location = new Point(399, 235);
            this.chbFriday.Name = "chbFriday";
            this.chbFriday.Size = new Size(40, 20);
            this.chbFriday.TabIndex = 54;
            this.chbFriday.Text = "Fri";
            this.chbFriday.UseVisualStyleBackColor = true;
            this.chbFriday.KeyPress += new KeyPressEventHandler(this.chbFriday_KeyPress);
            // 
            // chbThursday
            // 
            this.chbThursday.AutoSize = true;
            this.chbThursday.FlatAppearance.BorderColor = Color.White;
            this.chbThursday.FlatAppearance.BorderSize = 2;
            this.chbThursday.FlatStyle = FlatStyle.Flat;
            this.chbThursday.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chbThursday.Location = new Point(326, 235);
            this.chbThursday.Name = "chbThursday";
            this.chbThursday.Size = new Size(49, 20);
            this.chbThursday.TabIndex = 53;
            this.chbThursday.Text = "Thu";
            this.chbThursday.UseVisualStyleBackColor = true;
            this.chbThursday.KeyPress += new KeyPressEventHandler(this.chbThursday_KeyPress);
            // 
            // cbRoute
            // 
            this.cbRoute.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbRoute.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbRoute.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRoute.FlatStyle = FlatStyle.Flat;
            this.cbRoute.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbRoute.FormattingEnabled = true;
            this.cbRoute.Location = new Point(389, 267);
            this.cbRoute.Name = "cbRoute";
            this.cbRoute.Size = new Size(155, 22);
            this.cbRoute.TabIndex = 63;
            this.cbRoute.KeyPress += new KeyPressEventHandler(this.cbRoute_KeyPress);
            // 
            // chbWednesday
            // 
            this.chbWednesday.AutoSize = true;
            this.chbWednesday.FlatAppearance.BorderColor = Color.White;
            this.chbWednesday.FlatAppearance.BorderSize = 2;
            this.chbWednesday.FlatStyle = FlatStyle.Flat;
            this.chbWednesday.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chbWednesday.Location = new Point(260, 234);
            this.chbWednesday.Name = "chbWednesday";
            this.chbWednesday.Size = new Size(52, 20);
            this.chbWednesday.TabIndex = 52;
            this.chbWednesday.Text = "Wed";
            this.chbWednesday.UseVisualStyleBackColor = true;
            this.chbWednesday.KeyPress += new KeyPressEventHandler(this.chbWednesday_KeyPress);
            // 
            // cbMR
            // 
            this.cbMR.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbMR.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbMR.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMR.FlatStyle = FlatStyle.Flat;
            this.cbMR.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbMR.FormattingEnabled = true;
            this.cbMR.Location = new Point(116, 267);
            this.cbMR.Name = "cbMR";
            this.cbMR.Size = new Size(209, 22);
            this.cbMR.TabIndex = 62;
            this.cbMR.KeyPress += new KeyPressEventHandler(this.cbMR_KeyPress);
            // 
            // lblRoute
            // 
            this.lblRoute.AutoSize = true;
            this.lblRoute.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRoute.Location = new Point(331, 267);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.Size = new Size(52, 18);
            this.lblRoute.TabIndex = 38;
            this.lblRoute.Text = "Route";
            // 
            // chbTuesday
            // 
            this.chbTuesday.AutoSize = true;
            this.chbTuesday.FlatAppearance.BorderColor = Color.White;
            this.chbTuesday.FlatAppearance.BorderSize = 2;
            this.chbTuesday.FlatStyle = FlatStyle.Flat;
            this.chbTuesday.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chbTuesday.Location = new Point(193, 235);
            this.chbTuesday.Name = "chbTuesday";
            this.chbTuesday.Size = new Size(48, 20);
            this.chbTuesday.TabIndex = 51;
            this.chbTuesday.Text = "Tue";
            this.chbTuesday.UseVisualStyleBackColor = true;
            this.chbTuesday.KeyPress += new KeyPressEventHandler(this.chbTuesday_KeyPress);
            // 
            // chbMonday
            // 
            this.chbMonday.AutoSize = true;
            this.chbMonday.FlatAppearance.BorderColor = Color.White;
            this.chbMonday.FlatAppearance.BorderSize = 2;
            this.chbMonday.FlatStyle = FlatStyle.Flat;
            this.chbMonday.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chbMonday.ForeColor = Color.Black;
            this.chbMonday.Location = new Point(123, 235);
            this.chbMonday.Name = "chbMonday";
            this.chbMonday.Size = new Size(51, 20);
            this.chbMonday.TabIndex = 50;
            this.chbMonday.Text = "Mon";
            this.chbMonday.UseVisualStyleBackColor = true;
            this.chbMonday.KeyPress += new KeyPressEventHandler(this.chbMonday_KeyPress);
            // 
            // lblMR
            // 
            this.lblMR.AutoSize = true;
            this.lblMR.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMR.Location = new Point(5, 267);
            this.lblMR.Name = "lblMR";
            this.lblMR.Size = new Size(41, 18);
            this.lblMR.TabIndex = 36;
            this.lblMR.Text = "M.R.";
            // 
            // lblCollectionDay
            // 
            this.lblCollectionDay.AutoSize = true;
            this.lblCollectionDay.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCollectionDay.Location = new Point(4, 234);
            this.lblCollectionDay.Name = "lblCollectionDay";
            this.lblCollectionDay.Size = new Size(114, 18);
            this.lblCollectionDay.TabIndex = 90;
            this.lblCollectionDay.Text = "Collection Day";
            // 
            // lblInterestPer
            // 
            this.lblInterestPer.AutoSize = true;
            this.lblInterestPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInterestPer.Location = new Point(639, 142);
            this.lblInterestPer.Name = "lblInterestPer";
            this.lblInterestPer.Size = new Size(49, 18);
            this.lblInterestPer.TabIndex = 89;
            this.lblInterestPer.Text = "Int.%";
            // 
            // txtIntPer
            // 
            this.txtIntPer.BorderStyle = BorderStyle.FixedSingle;
            this.txtIntPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtIntPer.Location = new Point(691, 139);
            this.txtIntPer.MaxLength = 5;
            this.txtIntPer.Name = "txtIntPer";
            this.txtIntPer.RightToLeft = RightToLeft.Yes;
            this.txtIntPer.Size = new Size(63, 26);
            this.txtIntPer.TabIndex = 45;
            this.txtIntPer.KeyPress += new KeyPressEventHandler(this.txtIntPer_KeyPress);
            this.txtIntPer.Leave += new EventHandler(this.txtIntPer_Leave);
            // 
            // txtCrDaysForInt
            // 
            this.txtCrDaysForInt.BorderStyle = BorderStyle.FixedSingle;
            this.txtCrDaysForInt.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCrDaysForInt.Location = new Point(571, 137);
            this.txtCrDaysForInt.MaxLength = 3;
            this.txtCrDaysForInt.Name = "txtCrDaysForInt";
            this.txtCrDaysForInt.RightToLeft = RightToLeft.Yes;
            this.txtCrDaysForInt.Size = new Size(63, 26);
            this.txtCrDaysForInt.TabIndex = 44;
            this.txtCrDaysForInt.KeyPress += new KeyPressEventHandler(this.txtCrDaysForInt_KeyPress);
            this.txtCrDaysForInt.Leave += new EventHandler(this.txtCrDaysForInt_Leave);
            // 
            // lblCrDaysForInt
            // 
            this.lblCrDaysForInt.AutoSize = true;
            this.lblCrDaysForInt.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCrDaysForInt.Location = new Point(389, 142);
            this.lblCrDaysForInt.Name = "lblCrDaysForInt";
            this.lblCrDaysForInt.Size = new Size(178, 18);
            this.lblCrDaysForInt.TabIndex = 44;
            this.lblCrDaysForInt.Text = "Credit Days For Intrest";
            // 
            // cbCategory
            // 
            this.cbCategory.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbCategory.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCategory.FlatStyle = FlatStyle.Flat;
            this.cbCategory.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Items.AddRange(new object[] {
            "Distributor",
            "Stockist",
            "Wholesaler",
            "Semi Wholesaler",
            "Retailer",
            "Institution",
            "Doctor/Nursing Home",
            "NONE"});
            this.cbCategory.Location = new Point(515, 202);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new Size(239, 24);
            this.cbCategory.TabIndex = 49;
            this.cbCategory.KeyPress += new KeyPressEventHandler(this.cbCategory_KeyPress);
            // 
            // cbSalesRate
            // 
            this.cbSalesRate.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbSalesRate.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbSalesRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSalesRate.FlatStyle = FlatStyle.Flat;
            this.cbSalesRate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbSalesRate.FormattingEnabled = true;
            this.cbSalesRate.Items.AddRange(new object[] {
            "Rate1",
            "Rate2",
            "Rate3",
            "Rate4",
            "Rate5",
            "Rate6",
            "Rate7",
            "Rate8",
            "Rate9",
            "Rate10"});
            this.cbSalesRate.Location = new Point(429, 171);
            this.cbSalesRate.Name = "cbSalesRate";
            this.cbSalesRate.Size = new Size(71, 24);
            this.cbSalesRate.TabIndex = 47;
            this.cbSalesRate.KeyPress += new KeyPressEventHandler(this.cbSalesRate_KeyPress);
            // 
            // lblSalesRate
            // 
            this.lblSalesRate.AutoSize = true;
            this.lblSalesRate.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSalesRate.Location = new Point(387, 172);
            this.lblSalesRate.Name = "lblSalesRate";
            this.lblSalesRate.Size = new Size(39, 18);
            this.lblSalesRate.TabIndex = 69;
            this.lblSalesRate.Text = "Sale";
            // 
            // cbTransport
            // 
            this.cbTransport.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbTransport.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbTransport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTransport.FlatStyle = FlatStyle.Flat;
            this.cbTransport.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbTransport.FormattingEnabled = true;
            this.cbTransport.Location = new Point(115, 202);
            this.cbTransport.Name = "cbTransport";
            this.cbTransport.Size = new Size(255, 24);
            this.cbTransport.TabIndex = 48;
            this.cbTransport.KeyPress += new KeyPressEventHandler(this.cbTransport_KeyPress);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new Point(389, 206);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new Size(77, 18);
            this.lblCategory.TabIndex = 65;
            this.lblCategory.Text = "Category";
            // 
            // lblTransport
            // 
            this.lblTransport.AutoSize = true;
            this.lblTransport.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTransport.Location = new Point(4, 205);
            this.lblTransport.Name = "lblTransport";
            this.lblTransport.Size = new Size(79, 18);
            this.lblTransport.TabIndex = 64;
            this.lblTransport.Text = "Transport";
            // 
            // txtCrLimit
            // 
            this.txtCrLimit.BorderStyle = BorderStyle.FixedSingle;
            this.txtCrLimit.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCrLimit.Location = new Point(260, 139);
            this.txtCrLimit.MaxLength = 10;
            this.txtCrLimit.Name = "txtCrLimit";
            this.txtCrLimit.RightToLeft = RightToLeft.Yes;
            this.txtCrLimit.Size = new Size(110, 26);
            this.txtCrLimit.TabIndex = 43;
            this.txtCrLimit.KeyPress += new KeyPressEventHandler(this.txtCrLimit_KeyPress);
            this.txtCrLimit.Leave += new EventHandler(this.txtCrLimit_Leave);
            // 
            // txtCrDays
            // 
            this.txtCrDays.BorderStyle = BorderStyle.FixedSingle;
            this.txtCrDays.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCrDays.Location = new Point(115, 139);
            this.txtCrDays.MaxLength = 3;
            this.txtCrDays.Name = "txtCrDays";
            this.txtCrDays.RightToLeft = RightToLeft.Yes;
            this.txtCrDays.Size = new Size(59, 26);
            this.txtCrDays.TabIndex = 42;
            this.txtCrDays.KeyPress += new KeyPressEventHandler(this.txtCrDays_KeyPress);
            this.txtCrDays.Leave += new EventHandler(this.txtCrDays_Leave);
            // 
            // cbFollowUp
            // 
            this.cbFollowUp.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbFollowUp.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbFollowUp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFollowUp.FlatStyle = FlatStyle.Flat;
            this.cbFollowUp.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbFollowUp.FormattingEnabled = true;
            this.cbFollowUp.Items.AddRange(new object[] {
            "Inform Only",
            "Stop Billing"});
            this.cbFollowUp.Location = new Point(260, 171);
            this.cbFollowUp.Name = "cbFollowUp";
            this.cbFollowUp.Size = new Size(110, 24);
            this.cbFollowUp.TabIndex = 46;
            this.cbFollowUp.KeyPress += new KeyPressEventHandler(this.cbFollowUp_KeyPress);
            // 
            // lblFollowUp
            // 
            this.lblFollowUp.AutoSize = true;
            this.lblFollowUp.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFollowUp.Location = new Point(177, 175);
            this.lblFollowUp.Name = "lblFollowUp";
            this.lblFollowUp.Size = new Size(81, 18);
            this.lblFollowUp.TabIndex = 49;
            this.lblFollowUp.Text = "Follow Up";
            // 
            // lblCrLimit
            // 
            this.lblCrLimit.AutoSize = true;
            this.lblCrLimit.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCrLimit.Location = new Point(177, 143);
            this.lblCrLimit.Name = "lblCrLimit";
            this.lblCrLimit.Size = new Size(85, 18);
            this.lblCrLimit.TabIndex = 43;
            this.lblCrLimit.Text = "Limit (Rs.)";
            // 
            // lblCrDays
            // 
            this.lblCrDays.AutoSize = true;
            this.lblCrDays.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCrDays.Location = new Point(4, 145);
            this.lblCrDays.Name = "lblCrDays";
            this.lblCrDays.Size = new Size(94, 18);
            this.lblCrDays.TabIndex = 41;
            this.lblCrDays.Text = "Credit Days";
            // 
            // txtSerTaxNo
            // 
            this.txtSerTaxNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtSerTaxNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSerTaxNo.Location = new Point(513, 76);
            this.txtSerTaxNo.MaxLength = 50;
            this.txtSerTaxNo.Name = "txtSerTaxNo";
            this.txtSerTaxNo.Size = new Size(240, 26);
            this.txtSerTaxNo.TabIndex = 41;
            this.txtSerTaxNo.KeyPress += new KeyPressEventHandler(this.txtSerTaxNo_KeyPress);
            // 
            // lblSerTaxNo
            // 
            this.lblSerTaxNo.AutoSize = true;
            this.lblSerTaxNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSerTaxNo.Location = new Point(387, 81);
            this.lblSerTaxNo.Name = "lblSerTaxNo";
            this.lblSerTaxNo.Size = new Size(123, 18);
            this.lblSerTaxNo.TabIndex = 39;
            this.lblSerTaxNo.Text = "Service Tax No.";
            // 
            // txtPan
            // 
            this.txtPan.BorderStyle = BorderStyle.FixedSingle;
            this.txtPan.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPan.Location = new Point(114, 76);
            this.txtPan.MaxLength = 10;
            this.txtPan.Name = "txtPan";
            this.txtPan.Size = new Size(255, 26);
            this.txtPan.TabIndex = 40;
            this.txtPan.KeyPress += new KeyPressEventHandler(this.txtPan_KeyPress);
            // 
            // lblPan
            // 
            this.lblPan.AutoSize = true;
            this.lblPan.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPan.Location = new Point(3, 81);
            this.lblPan.Name = "lblPan";
            this.lblPan.Size = new Size(43, 18);
            this.lblPan.TabIndex = 33;
            this.lblPan.Text = "PAN ";
            // 
            // tbPgVehicle
            // 
            this.tbPgVehicle.BackColor = Color.FromArgb(192, 192, 255);
            this.tbPgVehicle.Controls.Add(this.txtFitnessCertificateNo);
            this.tbPgVehicle.Controls.Add(this.label29);
            this.tbPgVehicle.Controls.Add(this.dtpFitnessValidUpto);
            this.tbPgVehicle.Controls.Add(this.label27);
            this.tbPgVehicle.Controls.Add(this.label28);
            this.tbPgVehicle.Controls.Add(this.cbTdsType);
            this.tbPgVehicle.Controls.Add(this.lblTds);
            this.tbPgVehicle.Controls.Add(this.label23);
            this.tbPgVehicle.Controls.Add(this.txtVehModel);
            this.tbPgVehicle.Controls.Add(this.label22);
            this.tbPgVehicle.Controls.Add(this.txtVehPerValidInStates);
            this.tbPgVehicle.Controls.Add(this.dtpVehPerValidFromDate);
            this.tbPgVehicle.Controls.Add(this.label20);
            this.tbPgVehicle.Controls.Add(this.dtpVehPerValidUptoDate);
            this.tbPgVehicle.Controls.Add(this.dtpDrivLivValidUpto);
            this.tbPgVehicle.Controls.Add(this.dtpInsuValidUpto);
            this.tbPgVehicle.Controls.Add(this.label9);
            this.tbPgVehicle.Controls.Add(this.label10);
            this.tbPgVehicle.Controls.Add(this.txtVehPermitIssuedFrom);
            this.tbPgVehicle.Controls.Add(this.txtVehPermitNo);
            this.tbPgVehicle.Controls.Add(this.label11);
            this.tbPgVehicle.Controls.Add(this.label8);
            this.tbPgVehicle.Controls.Add(this.txtVehMake);
            this.tbPgVehicle.Controls.Add(this.label7);
            this.tbPgVehicle.Controls.Add(this.txtDriverLicenseNo);
            this.tbPgVehicle.Controls.Add(this.lblOpen);
            this.tbPgVehicle.Controls.Add(this.label1);
            this.tbPgVehicle.Controls.Add(this.lblBehtiWebsiteLink);
            this.tbPgVehicle.Controls.Add(this.txtSize);
            this.tbPgVehicle.Controls.Add(this.txtBehtiWebsiteLink);
            this.tbPgVehicle.Controls.Add(this.lblSize);
            this.tbPgVehicle.Controls.Add(this.txtBehtiPassword);
            this.tbPgVehicle.Controls.Add(this.txtVehType);
            this.tbPgVehicle.Controls.Add(this.lblBehtiPassword);
            this.tbPgVehicle.Controls.Add(this.lblVehType);
            this.tbPgVehicle.Controls.Add(this.txtBehtiId);
            this.tbPgVehicle.Controls.Add(this.lblValidUptu);
            this.tbPgVehicle.Controls.Add(this.lblBehtiId);
            this.tbPgVehicle.Controls.Add(this.lblInsuranceCo);
            this.tbPgVehicle.Controls.Add(this.txtUnionAddress2);
            this.tbPgVehicle.Controls.Add(this.txtChairPersonMobile);
            this.tbPgVehicle.Controls.Add(this.txtInsuranceCompany);
            this.tbPgVehicle.Controls.Add(this.txtUnionOffPhone);
            this.tbPgVehicle.Controls.Add(this.txtInsuranceNo);
            this.tbPgVehicle.Controls.Add(this.txtUnionName);
            this.tbPgVehicle.Controls.Add(this.lblInsuranceNo);
            this.tbPgVehicle.Controls.Add(this.txtExecutiveMobile);
            this.tbPgVehicle.Controls.Add(this.txtPanNo);
            this.tbPgVehicle.Controls.Add(this.lblPanNo);
            this.tbPgVehicle.Controls.Add(this.lblExecutiveMobile);
            this.tbPgVehicle.Controls.Add(this.txtChasisNo);
            this.tbPgVehicle.Controls.Add(this.txtExecutiveName);
            this.tbPgVehicle.Controls.Add(this.lblChasisNo);
            this.tbPgVehicle.Controls.Add(this.lblExecutiveName);
            this.tbPgVehicle.Controls.Add(this.txtEngineNo);
            this.tbPgVehicle.Controls.Add(this.lblChairPersonMobile);
            this.tbPgVehicle.Controls.Add(this.lblEngineNo);
            this.tbPgVehicle.Controls.Add(this.txtChairPersonName);
            this.tbPgVehicle.Controls.Add(this.lblChairPersonName);
            this.tbPgVehicle.Controls.Add(this.txtUnionRegNo);
            this.tbPgVehicle.Controls.Add(this.lblUnionRegNo);
            this.tbPgVehicle.Controls.Add(this.lblUnionOffPhone);
            this.tbPgVehicle.Controls.Add(this.txtUnionAddress);
            this.tbPgVehicle.Controls.Add(this.lblUnionAddress);
            this.tbPgVehicle.Controls.Add(this.lblUnionName);
            this.tbPgVehicle.Location = new Point(4, 23);
            this.tbPgVehicle.Name = "tbPgVehicle";
            this.tbPgVehicle.Size = new Size(759, 457);
            this.tbPgVehicle.TabIndex = 5;
            this.tbPgVehicle.Text = "Vehicle";
            // 
            // txtFitnessCertificateNo
            // 
            this.txtFitnessCertificateNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtFitnessCertificateNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFitnessCertificateNo.Location = new Point(95, 131);
            this.txtFitnessCertificateNo.MaxLength = 20;
            this.txtFitnessCertificateNo.Name = "txtFitnessCertificateNo";
            this.txtFitnessCertificateNo.Size = new Size(196, 26);
            this.txtFitnessCertificateNo.TabIndex = 130;
            this.txtFitnessCertificateNo.KeyDown += new KeyEventHandler(this.txtFitnessCertificateNo_KeyDown);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new Point(9, 134);
            this.label29.Name = "label29";
            this.label29.Size = new Size(91, 18);
            this.label29.TabIndex = 134;
            this.label29.Text = "Fitness No.";
            // 
            // dtpFitnessValidUpto
            // 
            this.dtpFitnessValidUpto.Checked = false;
            this.dtpFitnessValidUpto.CustomFormat = "dd/MM/yyyy";
            this.dtpFitnessValidUpto.Format = DateTimePickerFormat.Custom;
            this.dtpFitnessValidUpto.Location = new Point(394, 131);
            this.dtpFitnessValidUpto.Name = "dtpFitnessValidUpto";
            this.dtpFitnessValidUpto.ShowCheckBox = true;
            this.dtpFitnessValidUpto.Size = new Size(158, 22);
            this.dtpFitnessValidUpto.TabIndex = 131;
            this.dtpFitnessValidUpto.KeyDown += new KeyEventHandler(this.dtpFitnessValidUpto_KeyDown);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new Point(294, 134);
            this.label27.Name = "label27";
            this.label27.Size = new Size(82, 18);
            this.label27.TabIndex = 132;
            this.label27.Text = "Valid Upto";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = Color.Maroon;
            this.label28.Location = new Point(565, 131);
            this.label28.Name = "label28";
            this.label28.Size = new Size(105, 36);
            this.label28.TabIndex = 130;
            this.label28.Text = "TDS deduction Rate\r\n   Individual-1%, \r\n   Company-2%";
            // 
            // cbTdsType
            // 
            this.cbTdsType.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbTdsType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbTdsType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTdsType.FlatStyle = FlatStyle.Flat;
            this.cbTdsType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbTdsType.FormattingEnabled = true;
            this.cbTdsType.Items.AddRange(new object[] {
            "Not Applicable",
            "Individual",
            "Company"});
            this.cbTdsType.Location = new Point(623, 101);
            this.cbTdsType.Name = "cbTdsType";
            this.cbTdsType.Size = new Size(127, 24);
            this.cbTdsType.TabIndex = 129;
            this.cbTdsType.KeyDown += new KeyEventHandler(this.cbTdsType_KeyDown);
            // 
            // lblTds
            // 
            this.lblTds.AutoSize = true;
            this.lblTds.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTds.Location = new Point(555, 104);
            this.lblTds.Name = "lblTds";
            this.lblTds.Size = new Size(38, 18);
            this.lblTds.TabIndex = 128;
            this.lblTds.Text = "TDS";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new Point(421, 71);
            this.label23.Name = "label23";
            this.label23.Size = new Size(52, 18);
            this.label23.TabIndex = 127;
            this.label23.Text = "Model";
            // 
            // txtVehModel
            // 
            this.txtVehModel.BorderStyle = BorderStyle.FixedSingle;
            this.txtVehModel.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVehModel.Location = new Point(473, 68);
            this.txtVehModel.MaxLength = 10;
            this.txtVehModel.Name = "txtVehModel";
            this.txtVehModel.Size = new Size(79, 26);
            this.txtVehModel.TabIndex = 126;
            this.txtVehModel.KeyDown += new KeyEventHandler(this.txtVehModel_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new Point(426, 192);
            this.label22.Name = "label22";
            this.label22.Size = new Size(75, 18);
            this.label22.TabIndex = 125;
            this.label22.Text = "In States";
            // 
            // txtVehPerValidInStates
            // 
            this.txtVehPerValidInStates.BorderStyle = BorderStyle.FixedSingle;
            this.txtVehPerValidInStates.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVehPerValidInStates.Location = new Point(510, 190);
            this.txtVehPerValidInStates.MaxLength = 50;
            this.txtVehPerValidInStates.Name = "txtVehPerValidInStates";
            this.txtVehPerValidInStates.Size = new Size(240, 26);
            this.txtVehPerValidInStates.TabIndex = 124;
            this.txtVehPerValidInStates.KeyDown += new KeyEventHandler(this.txtVehPerValidInStates_KeyDown);
            // 
            // dtpVehPerValidFromDate
            // 
            this.dtpVehPerValidFromDate.Checked = false;
            this.dtpVehPerValidFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpVehPerValidFromDate.Format = DateTimePickerFormat.Custom;
            this.dtpVehPerValidFromDate.Location = new Point(95, 191);
            this.dtpVehPerValidFromDate.Name = "dtpVehPerValidFromDate";
            this.dtpVehPerValidFromDate.ShowCheckBox = true;
            this.dtpVehPerValidFromDate.Size = new Size(115, 22);
            this.dtpVehPerValidFromDate.TabIndex = 122;
            this.dtpVehPerValidFromDate.KeyPress += new KeyPressEventHandler(this.dtpVehPerValidFromDate_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new Point(9, 192);
            this.label20.Name = "label20";
            this.label20.Size = new Size(86, 18);
            this.label20.TabIndex = 123;
            this.label20.Text = "Valid From";
            // 
            // dtpVehPerValidUptoDate
            // 
            this.dtpVehPerValidUptoDate.Checked = false;
            this.dtpVehPerValidUptoDate.CustomFormat = "dd/MM/yyyy";
            this.dtpVehPerValidUptoDate.Format = DateTimePickerFormat.Custom;
            this.dtpVehPerValidUptoDate.Location = new Point(303, 192);
            this.dtpVehPerValidUptoDate.Name = "dtpVehPerValidUptoDate";
            this.dtpVehPerValidUptoDate.ShowCheckBox = true;
            this.dtpVehPerValidUptoDate.Size = new Size(115, 22);
            this.dtpVehPerValidUptoDate.TabIndex = 119;
            this.dtpVehPerValidUptoDate.KeyDown += new KeyEventHandler(this.dtpVehPerValidUptoDate_KeyDown);
            // 
            // dtpDrivLivValidUpto
            // 
            this.dtpDrivLivValidUpto.Checked = false;
            this.dtpDrivLivValidUpto.CustomFormat = "dd/MM/yyyy";
            this.dtpDrivLivValidUpto.Format = DateTimePickerFormat.Custom;
            this.dtpDrivLivValidUpto.Location = new Point(394, 100);
            this.dtpDrivLivValidUpto.Name = "dtpDrivLivValidUpto";
            this.dtpDrivLivValidUpto.ShowCheckBox = true;
            this.dtpDrivLivValidUpto.Size = new Size(158, 22);
            this.dtpDrivLivValidUpto.TabIndex = 109;
            this.dtpDrivLivValidUpto.KeyDown += new KeyEventHandler(this.dtpDrivLivValidUpto_KeyDown);
            // 
            // dtpInsuValidUpto
            // 
            this.dtpInsuValidUpto.Checked = false;
            this.dtpInsuValidUpto.CustomFormat = "dd/MM/yyyy";
            this.dtpInsuValidUpto.Format = DateTimePickerFormat.Custom;
            this.dtpInsuValidUpto.Location = new Point(635, 40);
            this.dtpInsuValidUpto.Name = "dtpInsuValidUpto";
            this.dtpInsuValidUpto.ShowCheckBox = true;
            this.dtpInsuValidUpto.Size = new Size(115, 22);
            this.dtpInsuValidUpto.TabIndex = 103;
            this.dtpInsuValidUpto.KeyDown += new KeyEventHandler(this.dtpInsuValidUpto_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(216, 192);
            this.label9.Name = "label9";
            this.label9.Size = new Size(82, 18);
            this.label9.TabIndex = 120;
            this.label9.Text = "Valid Upto";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(293, 166);
            this.label10.Name = "label10";
            this.label10.Size = new Size(101, 18);
            this.label10.TabIndex = 121;
            this.label10.Text = "Issued From";
            // 
            // txtVehPermitIssuedFrom
            // 
            this.txtVehPermitIssuedFrom.BorderStyle = BorderStyle.FixedSingle;
            this.txtVehPermitIssuedFrom.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVehPermitIssuedFrom.Location = new Point(394, 160);
            this.txtVehPermitIssuedFrom.MaxLength = 25;
            this.txtVehPermitIssuedFrom.Name = "txtVehPermitIssuedFrom";
            this.txtVehPermitIssuedFrom.Size = new Size(158, 26);
            this.txtVehPermitIssuedFrom.TabIndex = 118;
            this.txtVehPermitIssuedFrom.KeyPress += new KeyPressEventHandler(this.txtVehPermitIssuedFrom_KeyPress);
            // 
            // txtVehPermitNo
            // 
            this.txtVehPermitNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtVehPermitNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVehPermitNo.Location = new Point(95, 160);
            this.txtVehPermitNo.MaxLength = 25;
            this.txtVehPermitNo.Name = "txtVehPermitNo";
            this.txtVehPermitNo.Size = new Size(196, 26);
            this.txtVehPermitNo.TabIndex = 116;
            this.txtVehPermitNo.KeyPress += new KeyPressEventHandler(this.txtVehPermitNo_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(9, 164);
            this.label11.Name = "label11";
            this.label11.Size = new Size(82, 18);
            this.label11.TabIndex = 117;
            this.label11.Text = "Permit No";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(555, 71);
            this.label8.Name = "label8";
            this.label8.Size = new Size(48, 18);
            this.label8.TabIndex = 115;
            this.label8.Text = "Make";
            // 
            // txtVehMake
            // 
            this.txtVehMake.BorderStyle = BorderStyle.FixedSingle;
            this.txtVehMake.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVehMake.Location = new Point(634, 69);
            this.txtVehMake.MaxLength = 25;
            this.txtVehMake.Name = "txtVehMake";
            this.txtVehMake.Size = new Size(116, 26);
            this.txtVehMake.TabIndex = 114;
            this.txtVehMake.KeyPress += new KeyPressEventHandler(this.txtVehMake_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(294, 104);
            this.label7.Name = "label7";
            this.label7.Size = new Size(82, 18);
            this.label7.TabIndex = 113;
            this.label7.Text = "Valid Upto";
            // 
            // txtDriverLicenseNo
            // 
            this.txtDriverLicenseNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtDriverLicenseNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDriverLicenseNo.Location = new Point(95, 100);
            this.txtDriverLicenseNo.MaxLength = 20;
            this.txtDriverLicenseNo.Name = "txtDriverLicenseNo";
            this.txtDriverLicenseNo.Size = new Size(196, 26);
            this.txtDriverLicenseNo.TabIndex = 108;
            this.txtDriverLicenseNo.KeyPress += new KeyPressEventHandler(this.txtDriverLicenseNo_KeyPress);
            // 
            // lblOpen
            // 
            this.lblOpen.AutoSize = true;
            this.lblOpen.Font = new Font("Verdana", 12F, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblOpen.ForeColor = Color.RoyalBlue;
            this.lblOpen.Location = new Point(695, 388);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new Size(55, 18);
            this.lblOpen.TabIndex = 52;
            this.lblOpen.Text = "Open";
            this.lblOpen.Click += new EventHandler(this.lblOpen_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(9, 103);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 18);
            this.label1.TabIndex = 111;
            this.label1.Text = "Driv.Lic.No.";
            // 
            // lblBehtiWebsiteLink
            // 
            this.lblBehtiWebsiteLink.AutoSize = true;
            this.lblBehtiWebsiteLink.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBehtiWebsiteLink.Location = new Point(9, 388);
            this.lblBehtiWebsiteLink.Name = "lblBehtiWebsiteLink";
            this.lblBehtiWebsiteLink.Size = new Size(156, 18);
            this.lblBehtiWebsiteLink.TabIndex = 51;
            this.lblBehtiWebsiteLink.Text = "Behti Website (Link)";
            // 
            // txtSize
            // 
            this.txtSize.BorderStyle = BorderStyle.FixedSingle;
            this.txtSize.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSize.Location = new Point(339, 68);
            this.txtSize.MaxLength = 2;
            this.txtSize.Name = "txtSize";
            this.txtSize.RightToLeft = RightToLeft.Yes;
            this.txtSize.Size = new Size(79, 26);
            this.txtSize.TabIndex = 109;
            this.txtSize.KeyPress += new KeyPressEventHandler(this.txtSize_KeyPress);
            // 
            // txtBehtiWebsiteLink
            // 
            this.txtBehtiWebsiteLink.BorderStyle = BorderStyle.FixedSingle;
            this.txtBehtiWebsiteLink.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBehtiWebsiteLink.Location = new Point(166, 386);
            this.txtBehtiWebsiteLink.MaxLength = 80;
            this.txtBehtiWebsiteLink.Name = "txtBehtiWebsiteLink";
            this.txtBehtiWebsiteLink.Size = new Size(523, 26);
            this.txtBehtiWebsiteLink.TabIndex = 50;
            this.txtBehtiWebsiteLink.KeyPress += new KeyPressEventHandler(this.txtBehtiWebsiteLink_KeyPress);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSize.Location = new Point(294, 71);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new Size(39, 18);
            this.lblSize.TabIndex = 110;
            this.lblSize.Text = "Size";
            // 
            // txtBehtiPassword
            // 
            this.txtBehtiPassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtBehtiPassword.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBehtiPassword.Location = new Point(510, 413);
            this.txtBehtiPassword.MaxLength = 20;
            this.txtBehtiPassword.Name = "txtBehtiPassword";
            this.txtBehtiPassword.Size = new Size(240, 26);
            this.txtBehtiPassword.TabIndex = 48;
            this.txtBehtiPassword.KeyPress += new KeyPressEventHandler(this.txtBehtiPassword_KeyPress);
            // 
            // txtVehType
            // 
            this.txtVehType.BorderStyle = BorderStyle.FixedSingle;
            this.txtVehType.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVehType.Location = new Point(95, 68);
            this.txtVehType.MaxLength = 20;
            this.txtVehType.Name = "txtVehType";
            this.txtVehType.Size = new Size(196, 26);
            this.txtVehType.TabIndex = 106;
            this.txtVehType.KeyPress += new KeyPressEventHandler(this.txtVehType_KeyPress);
            // 
            // lblBehtiPassword
            // 
            this.lblBehtiPassword.AutoSize = true;
            this.lblBehtiPassword.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBehtiPassword.Location = new Point(426, 416);
            this.lblBehtiPassword.Name = "lblBehtiPassword";
            this.lblBehtiPassword.Size = new Size(80, 18);
            this.lblBehtiPassword.TabIndex = 49;
            this.lblBehtiPassword.Text = "Password";
            // 
            // lblVehType
            // 
            this.lblVehType.AutoSize = true;
            this.lblVehType.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVehType.Location = new Point(9, 71);
            this.lblVehType.Name = "lblVehType";
            this.lblVehType.Size = new Size(80, 18);
            this.lblVehType.TabIndex = 107;
            this.lblVehType.Text = "Veh. Type";
            // 
            // txtBehtiId
            // 
            this.txtBehtiId.BorderStyle = BorderStyle.FixedSingle;
            this.txtBehtiId.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBehtiId.Location = new Point(166, 414);
            this.txtBehtiId.MaxLength = 20;
            this.txtBehtiId.Name = "txtBehtiId";
            this.txtBehtiId.Size = new Size(255, 26);
            this.txtBehtiId.TabIndex = 46;
            this.txtBehtiId.KeyPress += new KeyPressEventHandler(this.txtBehtiId_KeyPress);
            // 
            // lblValidUptu
            // 
            this.lblValidUptu.AutoSize = true;
            this.lblValidUptu.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblValidUptu.Location = new Point(555, 42);
            this.lblValidUptu.Name = "lblValidUptu";
            this.lblValidUptu.Size = new Size(82, 18);
            this.lblValidUptu.TabIndex = 104;
            this.lblValidUptu.Text = "Valid Upto";
            // 
            // lblBehtiId
            // 
            this.lblBehtiId.AutoSize = true;
            this.lblBehtiId.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBehtiId.Location = new Point(9, 416);
            this.lblBehtiId.Name = "lblBehtiId";
            this.lblBehtiId.Size = new Size(64, 18);
            this.lblBehtiId.TabIndex = 47;
            this.lblBehtiId.Text = "Behti Id";
            // 
            // lblInsuranceCo
            // 
            this.lblInsuranceCo.AutoSize = true;
            this.lblInsuranceCo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInsuranceCo.Location = new Point(294, 42);
            this.lblInsuranceCo.Name = "lblInsuranceCo";
            this.lblInsuranceCo.Size = new Size(80, 18);
            this.lblInsuranceCo.TabIndex = 105;
            this.lblInsuranceCo.Text = "Company";
            // 
            // txtUnionAddress2
            // 
            this.txtUnionAddress2.BorderStyle = BorderStyle.FixedSingle;
            this.txtUnionAddress2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUnionAddress2.Location = new Point(134, 273);
            this.txtUnionAddress2.MaxLength = 80;
            this.txtUnionAddress2.Name = "txtUnionAddress2";
            this.txtUnionAddress2.Size = new Size(616, 26);
            this.txtUnionAddress2.TabIndex = 45;
            this.txtUnionAddress2.KeyPress += new KeyPressEventHandler(this.txtUnionAddress2_KeyPress);
            // 
            // txtChairPersonMobile
            // 
            this.txtChairPersonMobile.BorderStyle = BorderStyle.FixedSingle;
            this.txtChairPersonMobile.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtChairPersonMobile.Location = new Point(510, 300);
            this.txtChairPersonMobile.MaxLength = 10;
            this.txtChairPersonMobile.Name = "txtChairPersonMobile";
            this.txtChairPersonMobile.Size = new Size(240, 26);
            this.txtChairPersonMobile.TabIndex = 38;
            this.txtChairPersonMobile.KeyPress += new KeyPressEventHandler(this.txtChairPersonMobile_KeyPress);
            this.txtChairPersonMobile.Leave += new EventHandler(this.txtChairPersonMobile_Leave);
            // 
            // txtInsuranceCompany
            // 
            this.txtInsuranceCompany.BorderStyle = BorderStyle.FixedSingle;
            this.txtInsuranceCompany.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtInsuranceCompany.Location = new Point(394, 36);
            this.txtInsuranceCompany.MaxLength = 25;
            this.txtInsuranceCompany.Name = "txtInsuranceCompany";
            this.txtInsuranceCompany.Size = new Size(158, 26);
            this.txtInsuranceCompany.TabIndex = 102;
            this.txtInsuranceCompany.KeyPress += new KeyPressEventHandler(this.txtInsuranceCompany_KeyPress);
            // 
            // txtUnionOffPhone
            // 
            this.txtUnionOffPhone.BorderStyle = BorderStyle.FixedSingle;
            this.txtUnionOffPhone.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUnionOffPhone.Location = new Point(166, 358);
            this.txtUnionOffPhone.MaxLength = 12;
            this.txtUnionOffPhone.Name = "txtUnionOffPhone";
            this.txtUnionOffPhone.Size = new Size(255, 26);
            this.txtUnionOffPhone.TabIndex = 32;
            this.txtUnionOffPhone.KeyPress += new KeyPressEventHandler(this.txtUnionOffPhone_KeyPress);
            // 
            // txtInsuranceNo
            // 
            this.txtInsuranceNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtInsuranceNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtInsuranceNo.Location = new Point(95, 36);
            this.txtInsuranceNo.MaxLength = 25;
            this.txtInsuranceNo.Name = "txtInsuranceNo";
            this.txtInsuranceNo.Size = new Size(196, 26);
            this.txtInsuranceNo.TabIndex = 99;
            this.txtInsuranceNo.KeyPress += new KeyPressEventHandler(this.txtInsuranceNo_KeyPress);
            // 
            // txtUnionName
            // 
            this.txtUnionName.BorderStyle = BorderStyle.FixedSingle;
            this.txtUnionName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUnionName.Location = new Point(134, 219);
            this.txtUnionName.MaxLength = 80;
            this.txtUnionName.Name = "txtUnionName";
            this.txtUnionName.Size = new Size(616, 26);
            this.txtUnionName.TabIndex = 30;
            this.txtUnionName.KeyPress += new KeyPressEventHandler(this.txtUnionName_KeyPress);
            // 
            // lblInsuranceNo
            // 
            this.lblInsuranceNo.AutoSize = true;
            this.lblInsuranceNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInsuranceNo.Location = new Point(9, 40);
            this.lblInsuranceNo.Name = "lblInsuranceNo";
            this.lblInsuranceNo.Size = new Size(74, 18);
            this.lblInsuranceNo.TabIndex = 101;
            this.lblInsuranceNo.Text = "Insur. No";
            // 
            // txtExecutiveMobile
            // 
            this.txtExecutiveMobile.BorderStyle = BorderStyle.FixedSingle;
            this.txtExecutiveMobile.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtExecutiveMobile.Location = new Point(510, 328);
            this.txtExecutiveMobile.MaxLength = 10;
            this.txtExecutiveMobile.Name = "txtExecutiveMobile";
            this.txtExecutiveMobile.Size = new Size(240, 26);
            this.txtExecutiveMobile.TabIndex = 40;
            this.txtExecutiveMobile.KeyPress += new KeyPressEventHandler(this.txtExecutiveMobile_KeyPress);
            this.txtExecutiveMobile.Leave += new EventHandler(this.txtExecutiveMobile_Leave);
            // 
            // txtPanNo
            // 
            this.txtPanNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtPanNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPanNo.Location = new Point(623, 5);
            this.txtPanNo.MaxLength = 25;
            this.txtPanNo.Name = "txtPanNo";
            this.txtPanNo.Size = new Size(127, 26);
            this.txtPanNo.TabIndex = 98;
            this.txtPanNo.Visible = false;
            this.txtPanNo.KeyPress += new KeyPressEventHandler(this.txtPanNo_KeyPress);
            // 
            // lblPanNo
            // 
            this.lblPanNo.AutoSize = true;
            this.lblPanNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPanNo.Location = new Point(555, 8);
            this.lblPanNo.Name = "lblPanNo";
            this.lblPanNo.Size = new Size(66, 18);
            this.lblPanNo.TabIndex = 100;
            this.lblPanNo.Text = "Pan No.";
            this.lblPanNo.Visible = false;
            // 
            // lblExecutiveMobile
            // 
            this.lblExecutiveMobile.AutoSize = true;
            this.lblExecutiveMobile.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblExecutiveMobile.Location = new Point(426, 332);
            this.lblExecutiveMobile.Name = "lblExecutiveMobile";
            this.lblExecutiveMobile.Size = new Size(86, 18);
            this.lblExecutiveMobile.TabIndex = 43;
            this.lblExecutiveMobile.Text = "Mobile No.";
            // 
            // txtChasisNo
            // 
            this.txtChasisNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtChasisNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtChasisNo.Location = new Point(394, 5);
            this.txtChasisNo.MaxLength = 25;
            this.txtChasisNo.Name = "txtChasisNo";
            this.txtChasisNo.Size = new Size(158, 26);
            this.txtChasisNo.TabIndex = 95;
            this.txtChasisNo.KeyPress += new KeyPressEventHandler(this.txtChasisNo_KeyPress);
            // 
            // txtExecutiveName
            // 
            this.txtExecutiveName.BorderStyle = BorderStyle.FixedSingle;
            this.txtExecutiveName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtExecutiveName.Location = new Point(166, 330);
            this.txtExecutiveName.MaxLength = 30;
            this.txtExecutiveName.Name = "txtExecutiveName";
            this.txtExecutiveName.Size = new Size(255, 26);
            this.txtExecutiveName.TabIndex = 39;
            this.txtExecutiveName.KeyPress += new KeyPressEventHandler(this.txtExecutiveName_KeyPress);
            // 
            // lblChasisNo
            // 
            this.lblChasisNo.AutoSize = true;
            this.lblChasisNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblChasisNo.Location = new Point(294, 8);
            this.lblChasisNo.Name = "lblChasisNo";
            this.lblChasisNo.Size = new Size(87, 18);
            this.lblChasisNo.TabIndex = 97;
            this.lblChasisNo.Text = "Chasis No.";
            // 
            // lblExecutiveName
            // 
            this.lblExecutiveName.AutoSize = true;
            this.lblExecutiveName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblExecutiveName.Location = new Point(9, 332);
            this.lblExecutiveName.Name = "lblExecutiveName";
            this.lblExecutiveName.Size = new Size(128, 18);
            this.lblExecutiveName.TabIndex = 42;
            this.lblExecutiveName.Text = "Executive Name";
            // 
            // txtEngineNo
            // 
            this.txtEngineNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtEngineNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEngineNo.Location = new Point(95, 5);
            this.txtEngineNo.MaxLength = 25;
            this.txtEngineNo.Name = "txtEngineNo";
            this.txtEngineNo.Size = new Size(196, 26);
            this.txtEngineNo.TabIndex = 94;
            this.txtEngineNo.KeyPress += new KeyPressEventHandler(this.txtEngineNo_KeyPress);
            // 
            // lblChairPersonMobile
            // 
            this.lblChairPersonMobile.AutoSize = true;
            this.lblChairPersonMobile.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblChairPersonMobile.Location = new Point(426, 303);
            this.lblChairPersonMobile.Name = "lblChairPersonMobile";
            this.lblChairPersonMobile.Size = new Size(86, 18);
            this.lblChairPersonMobile.TabIndex = 41;
            this.lblChairPersonMobile.Text = "Mobile No.";
            // 
            // lblEngineNo
            // 
            this.lblEngineNo.AutoSize = true;
            this.lblEngineNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblEngineNo.Location = new Point(9, 9);
            this.lblEngineNo.Name = "lblEngineNo";
            this.lblEngineNo.Size = new Size(82, 18);
            this.lblEngineNo.TabIndex = 96;
            this.lblEngineNo.Text = "Engine No";
            // 
            // txtChairPersonName
            // 
            this.txtChairPersonName.BorderStyle = BorderStyle.FixedSingle;
            this.txtChairPersonName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtChairPersonName.Location = new Point(166, 301);
            this.txtChairPersonName.MaxLength = 30;
            this.txtChairPersonName.Name = "txtChairPersonName";
            this.txtChairPersonName.Size = new Size(255, 26);
            this.txtChairPersonName.TabIndex = 36;
            this.txtChairPersonName.KeyPress += new KeyPressEventHandler(this.txtChairPersonName_KeyPress);
            // 
            // lblChairPersonName
            // 
            this.lblChairPersonName.AutoSize = true;
            this.lblChairPersonName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblChairPersonName.Location = new Point(9, 303);
            this.lblChairPersonName.Name = "lblChairPersonName";
            this.lblChairPersonName.Size = new Size(151, 18);
            this.lblChairPersonName.TabIndex = 37;
            this.lblChairPersonName.Text = "Chair Person Name";
            // 
            // txtUnionRegNo
            // 
            this.txtUnionRegNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtUnionRegNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUnionRegNo.Location = new Point(510, 357);
            this.txtUnionRegNo.MaxLength = 20;
            this.txtUnionRegNo.Name = "txtUnionRegNo";
            this.txtUnionRegNo.Size = new Size(240, 26);
            this.txtUnionRegNo.TabIndex = 34;
            this.txtUnionRegNo.KeyPress += new KeyPressEventHandler(this.txtUnionRegNo_KeyPress);
            // 
            // lblUnionRegNo
            // 
            this.lblUnionRegNo.AutoSize = true;
            this.lblUnionRegNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnionRegNo.Location = new Point(426, 360);
            this.lblUnionRegNo.Name = "lblUnionRegNo";
            this.lblUnionRegNo.Size = new Size(72, 18);
            this.lblUnionRegNo.TabIndex = 35;
            this.lblUnionRegNo.Text = "Reg. No.";
            // 
            // lblUnionOffPhone
            // 
            this.lblUnionOffPhone.AutoSize = true;
            this.lblUnionOffPhone.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnionOffPhone.Location = new Point(9, 360);
            this.lblUnionOffPhone.Name = "lblUnionOffPhone";
            this.lblUnionOffPhone.Size = new Size(163, 18);
            this.lblUnionOffPhone.TabIndex = 31;
            this.lblUnionOffPhone.Text = "Union Off. Phone No.";
            // 
            // txtUnionAddress
            // 
            this.txtUnionAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtUnionAddress.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUnionAddress.Location = new Point(134, 246);
            this.txtUnionAddress.MaxLength = 80;
            this.txtUnionAddress.Name = "txtUnionAddress";
            this.txtUnionAddress.Size = new Size(616, 26);
            this.txtUnionAddress.TabIndex = 33;
            this.txtUnionAddress.KeyPress += new KeyPressEventHandler(this.txtUnionAddress_KeyPress);
            // 
            // lblUnionAddress
            // 
            this.lblUnionAddress.AutoSize = true;
            this.lblUnionAddress.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnionAddress.Location = new Point(9, 248);
            this.lblUnionAddress.Name = "lblUnionAddress";
            this.lblUnionAddress.Size = new Size(114, 18);
            this.lblUnionAddress.TabIndex = 29;
            this.lblUnionAddress.Text = "Union Address";
            // 
            // lblUnionName
            // 
            this.lblUnionName.AutoSize = true;
            this.lblUnionName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnionName.Location = new Point(9, 220);
            this.lblUnionName.Name = "lblUnionName";
            this.lblUnionName.Size = new Size(99, 18);
            this.lblUnionName.TabIndex = 28;
            this.lblUnionName.Text = "Union Name";
            // 
            // tbPgPersonal
            // 
            this.tbPgPersonal.BackColor = Color.FromArgb(192, 192, 255);
            this.tbPgPersonal.Controls.Add(this.btnWaterMark);
            this.tbPgPersonal.Controls.Add(this.pcbWaterMark);
            this.tbPgPersonal.Controls.Add(this.btnUploadLogo);
            this.tbPgPersonal.Controls.Add(this.pcbLogo);
            this.tbPgPersonal.Controls.Add(this.lblCalculationType);
            this.tbPgPersonal.Controls.Add(this.cbCalculationType);
            this.tbPgPersonal.Controls.Add(this.lblAcNo);
            this.tbPgPersonal.Controls.Add(this.txtAcNo);
            this.tbPgPersonal.Controls.Add(this.lblIFSCCode);
            this.tbPgPersonal.Controls.Add(this.cbBank);
            this.tbPgPersonal.Controls.Add(this.txtIFSCECode);
            this.tbPgPersonal.Controls.Add(this.txtBankAdd);
            this.tbPgPersonal.Controls.Add(this.lblBankAdd);
            this.tbPgPersonal.Controls.Add(this.txtBranch);
            this.tbPgPersonal.Controls.Add(this.lblBranch);
            this.tbPgPersonal.Controls.Add(this.lblBank);
            this.tbPgPersonal.Controls.Add(this.dtpDOM);
            this.tbPgPersonal.Controls.Add(this.dtpDOB);
            this.tbPgPersonal.Controls.Add(this.label16);
            this.tbPgPersonal.Controls.Add(this.label15);
            this.tbPgPersonal.Location = new Point(4, 23);
            this.tbPgPersonal.Name = "tbPgPersonal";
            this.tbPgPersonal.Padding = new Padding(3);
            this.tbPgPersonal.Size = new Size(759, 457);
            this.tbPgPersonal.TabIndex = 6;
            this.tbPgPersonal.Text = "Personal";
            // 
            // btnWaterMark
            // 
            this.btnWaterMark.BackColor = Color.FromArgb(126, 53, 101);
            this.btnWaterMark.ForeColor = Color.White;
            this.btnWaterMark.Location = new Point(251, 282);
            this.btnWaterMark.Name = "btnWaterMark";
            this.btnWaterMark.Size = new Size(116, 27);
            this.btnWaterMark.TabIndex = 160;
            this.btnWaterMark.Text = "Upl. Signature";
            this.btnWaterMark.UseVisualStyleBackColor = false;
            this.btnWaterMark.Click += new EventHandler(this.btnWaterMark_Click);
            // 
            // pcbWaterMark
            // 
            this.pcbWaterMark.BackColor = Color.FromArgb(224, 224, 224);
            this.pcbWaterMark.BorderStyle = BorderStyle.FixedSingle;
            this.pcbWaterMark.Location = new Point(251, 170);
            this.pcbWaterMark.Name = "pcbWaterMark";
            this.pcbWaterMark.Size = new Size(116, 109);
            this.pcbWaterMark.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pcbWaterMark.TabIndex = 163;
            this.pcbWaterMark.TabStop = false;
            // 
            // btnUploadLogo
            // 
            this.btnUploadLogo.BackColor = Color.FromArgb(126, 53, 101);
            this.btnUploadLogo.ForeColor = Color.White;
            this.btnUploadLogo.Location = new Point(113, 282);
            this.btnUploadLogo.Name = "btnUploadLogo";
            this.btnUploadLogo.Size = new Size(132, 27);
            this.btnUploadLogo.TabIndex = 161;
            this.btnUploadLogo.Text = "Upload Photo";
            this.btnUploadLogo.UseVisualStyleBackColor = false;
            this.btnUploadLogo.Click += new EventHandler(this.btnUploadLogo_Click);
            // 
            // pcbLogo
            // 
            this.pcbLogo.BackColor = Color.FromArgb(224, 224, 224);
            this.pcbLogo.BorderStyle = BorderStyle.FixedSingle;
            this.pcbLogo.Location = new Point(113, 170);
            this.pcbLogo.Name = "pcbLogo";
            this.pcbLogo.Size = new Size(132, 110);
            this.pcbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pcbLogo.TabIndex = 162;
            this.pcbLogo.TabStop = false;
            // 
            // lblCalculationType
            // 
            this.lblCalculationType.AutoSize = true;
            this.lblCalculationType.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCalculationType.Location = new Point(379, 66);
            this.lblCalculationType.Name = "lblCalculationType";
            this.lblCalculationType.Size = new Size(128, 18);
            this.lblCalculationType.TabIndex = 129;
            this.lblCalculationType.Text = "Calculation Type";
            // 
            // cbCalculationType
            // 
            this.cbCalculationType.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbCalculationType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbCalculationType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCalculationType.FlatStyle = FlatStyle.Flat;
            this.cbCalculationType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbCalculationType.FormattingEnabled = true;
            this.cbCalculationType.Items.AddRange(new object[] {
            "Exclusive",
            "Inclusive"});
            this.cbCalculationType.Location = new Point(512, 65);
            this.cbCalculationType.Name = "cbCalculationType";
            this.cbCalculationType.Size = new Size(241, 24);
            this.cbCalculationType.TabIndex = 128;
            this.cbCalculationType.KeyDown += new KeyEventHandler(this.cbCalculationType_KeyDown);
            // 
            // lblAcNo
            // 
            this.lblAcNo.AutoSize = true;
            this.lblAcNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAcNo.Location = new Point(379, 38);
            this.lblAcNo.Name = "lblAcNo";
            this.lblAcNo.Size = new Size(64, 18);
            this.lblAcNo.TabIndex = 127;
            this.lblAcNo.Text = "A/c No.";
            // 
            // txtAcNo
            // 
            this.txtAcNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtAcNo.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAcNo.Location = new Point(512, 36);
            this.txtAcNo.MaxLength = 20;
            this.txtAcNo.Name = "txtAcNo";
            this.txtAcNo.Size = new Size(240, 26);
            this.txtAcNo.TabIndex = 125;
            this.txtAcNo.KeyDown += new KeyEventHandler(this.txtAcNo_KeyDown);
            // 
            // lblIFSCCode
            // 
            this.lblIFSCCode.AutoSize = true;
            this.lblIFSCCode.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIFSCCode.Location = new Point(2, 38);
            this.lblIFSCCode.Name = "lblIFSCCode";
            this.lblIFSCCode.Size = new Size(91, 18);
            this.lblIFSCCode.TabIndex = 121;
            this.lblIFSCCode.Text = "IFSC CODE";
            // 
            // cbBank
            // 
            this.cbBank.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbBank.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbBank.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBank.FlatStyle = FlatStyle.Flat;
            this.cbBank.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbBank.FormattingEnabled = true;
            this.cbBank.Items.AddRange(new object[] {
            "Punjab National Bank",
            "State Bank of India",
            "Union Bank of India",
            "HDFC Bank",
            "ICICI Bank",
            "Dena Bank",
            "Bank of India ",
            "Bank of Baroda",
            "Central Bank of India"});
            this.cbBank.Location = new Point(113, 5);
            this.cbBank.Name = "cbBank";
            this.cbBank.Size = new Size(255, 24);
            this.cbBank.TabIndex = 122;
            this.cbBank.KeyDown += new KeyEventHandler(this.cbBank_KeyDown);
            // 
            // txtIFSCECode
            // 
            this.txtIFSCECode.BorderStyle = BorderStyle.FixedSingle;
            this.txtIFSCECode.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtIFSCECode.Location = new Point(113, 34);
            this.txtIFSCECode.MaxLength = 20;
            this.txtIFSCECode.Name = "txtIFSCECode";
            this.txtIFSCECode.Size = new Size(255, 26);
            this.txtIFSCECode.TabIndex = 124;
            this.txtIFSCECode.KeyDown += new KeyEventHandler(this.txtIFSCECode_KeyDown);
            // 
            // txtBankAdd
            // 
            this.txtBankAdd.BorderStyle = BorderStyle.FixedSingle;
            this.txtBankAdd.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBankAdd.Location = new Point(113, 64);
            this.txtBankAdd.MaxLength = 80;
            this.txtBankAdd.Name = "txtBankAdd";
            this.txtBankAdd.Size = new Size(256, 26);
            this.txtBankAdd.TabIndex = 126;
            this.txtBankAdd.KeyDown += new KeyEventHandler(this.txtBankAdd_KeyDown);
            // 
            // lblBankAdd
            // 
            this.lblBankAdd.AutoSize = true;
            this.lblBankAdd.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBankAdd.Location = new Point(2, 66);
            this.lblBankAdd.Name = "lblBankAdd";
            this.lblBankAdd.Size = new Size(67, 18);
            this.lblBankAdd.TabIndex = 120;
            this.lblBankAdd.Text = "Address";
            // 
            // txtBranch
            // 
            this.txtBranch.BorderStyle = BorderStyle.FixedSingle;
            this.txtBranch.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBranch.Location = new Point(513, 6);
            this.txtBranch.MaxLength = 50;
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.Size = new Size(240, 26);
            this.txtBranch.TabIndex = 123;
            this.txtBranch.KeyDown += new KeyEventHandler(this.txtBranch_KeyDown);
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBranch.Location = new Point(379, 9);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new Size(59, 18);
            this.lblBranch.TabIndex = 119;
            this.lblBranch.Text = "Branch";
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = true;
            this.lblBank.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBank.Location = new Point(2, 8);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new Size(45, 18);
            this.lblBank.TabIndex = 118;
            this.lblBank.Text = "Bank";
            // 
            // dtpDOM
            // 
            this.dtpDOM.Checked = false;
            this.dtpDOM.CustomFormat = "dd/MM/yyyy";
            this.dtpDOM.Format = DateTimePickerFormat.Custom;
            this.dtpDOM.Location = new Point(113, 129);
            this.dtpDOM.Name = "dtpDOM";
            this.dtpDOM.ShowCheckBox = true;
            this.dtpDOM.Size = new Size(127, 22);
            this.dtpDOM.TabIndex = 117;
            this.dtpDOM.KeyDown += new KeyEventHandler(this.dtpDOM_KeyDown);
            // 
            // dtpDOB
            // 
            this.dtpDOB.Checked = false;
            this.dtpDOB.CustomFormat = "dd/MM/yyyy";
            this.dtpDOB.Format = DateTimePickerFormat.Custom;
            this.dtpDOB.Location = new Point(113, 99);
            this.dtpDOB.Name = "dtpDOB";
            this.dtpDOB.ShowCheckBox = true;
            this.dtpDOB.Size = new Size(127, 22);
            this.dtpDOB.TabIndex = 116;
            this.dtpDOB.Enter += new EventHandler(this.dtpDOB_Enter);
            this.dtpDOB.KeyDown += new KeyEventHandler(this.dtpDOB_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(5, 129);
            this.label16.Name = "label16";
            this.label16.Size = new Size(69, 18);
            this.label16.TabIndex = 115;
            this.label16.Text = "D. O. M.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(5, 102);
            this.label15.Name = "label15";
            this.label15.Size = new Size(66, 18);
            this.label15.TabIndex = 114;
            this.label15.Text = "D. O. B.";
            // 
            // tbPgTyre
            // 
            this.tbPgTyre.BackColor = Color.FromArgb(192, 192, 255);
            this.tbPgTyre.Controls.Add(this.label5);
            this.tbPgTyre.Controls.Add(this.txtQTDQtrPer);
            this.tbPgTyre.Controls.Add(this.label6);
            this.tbPgTyre.Controls.Add(this.txtQtdBillPer);
            this.tbPgTyre.Controls.Add(this.label3);
            this.tbPgTyre.Controls.Add(this.txtCODQtrPer);
            this.tbPgTyre.Controls.Add(this.label4);
            this.tbPgTyre.Controls.Add(this.txtCODBillDays);
            this.tbPgTyre.Controls.Add(this.label2);
            this.tbPgTyre.Controls.Add(this.txtPPDQtrPer);
            this.tbPgTyre.Controls.Add(this.lblPpdBillPer);
            this.tbPgTyre.Controls.Add(this.txtPPDBillPer);
            this.tbPgTyre.Location = new Point(4, 23);
            this.tbPgTyre.Name = "tbPgTyre";
            this.tbPgTyre.Padding = new Padding(3);
            this.tbPgTyre.Size = new Size(759, 457);
            this.tbPgTyre.TabIndex = 4;
            this.tbPgTyre.Text = "Tyre Shop";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(201, 57);
            this.label5.Name = "label5";
            this.label5.Size = new Size(129, 18);
            this.label5.TabIndex = 101;
            this.label5.Text = "QTD Quaterly %";
            // 
            // txtQTDQtrPer
            // 
            this.txtQTDQtrPer.BorderStyle = BorderStyle.FixedSingle;
            this.txtQTDQtrPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtQTDQtrPer.Location = new Point(340, 51);
            this.txtQTDQtrPer.MaxLength = 5;
            this.txtQTDQtrPer.Name = "txtQTDQtrPer";
            this.txtQTDQtrPer.RightToLeft = RightToLeft.Yes;
            this.txtQTDQtrPer.Size = new Size(63, 26);
            this.txtQTDQtrPer.TabIndex = 89;
            this.txtQTDQtrPer.KeyPress += new KeyPressEventHandler(this.txtQTDQtrPer_KeyPress);
            this.txtQTDQtrPer.Leave += new EventHandler(this.txtQTDQtrPer_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(6, 56);
            this.label6.Name = "label6";
            this.label6.Size = new Size(85, 18);
            this.label6.TabIndex = 99;
            this.label6.Text = "QTD Bill %";
            // 
            // txtQtdBillPer
            // 
            this.txtQtdBillPer.BorderStyle = BorderStyle.FixedSingle;
            this.txtQtdBillPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtQtdBillPer.Location = new Point(116, 51);
            this.txtQtdBillPer.MaxLength = 5;
            this.txtQtdBillPer.Name = "txtQtdBillPer";
            this.txtQtdBillPer.RightToLeft = RightToLeft.Yes;
            this.txtQtdBillPer.Size = new Size(63, 26);
            this.txtQtdBillPer.TabIndex = 88;
            this.txtQtdBillPer.KeyPress += new KeyPressEventHandler(this.txtQtdBillPer_KeyPress);
            this.txtQtdBillPer.Leave += new EventHandler(this.txtQtdBillPer_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(201, 92);
            this.label3.Name = "label3";
            this.label3.Size = new Size(131, 18);
            this.label3.TabIndex = 97;
            this.label3.Text = "COD Quaterly %";
            // 
            // txtCODQtrPer
            // 
            this.txtCODQtrPer.BorderStyle = BorderStyle.FixedSingle;
            this.txtCODQtrPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCODQtrPer.Location = new Point(340, 86);
            this.txtCODQtrPer.MaxLength = 5;
            this.txtCODQtrPer.Name = "txtCODQtrPer";
            this.txtCODQtrPer.RightToLeft = RightToLeft.Yes;
            this.txtCODQtrPer.Size = new Size(63, 26);
            this.txtCODQtrPer.TabIndex = 91;
            this.txtCODQtrPer.KeyPress += new KeyPressEventHandler(this.txtCODQtrPer_KeyPress);
            this.txtCODQtrPer.Leave += new EventHandler(this.txtCODQtrPer_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(6, 91);
            this.label4.Name = "label4";
            this.label4.Size = new Size(108, 18);
            this.label4.TabIndex = 95;
            this.label4.Text = "COD Bill Days";
            // 
            // txtCODBillDays
            // 
            this.txtCODBillDays.BorderStyle = BorderStyle.FixedSingle;
            this.txtCODBillDays.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCODBillDays.Location = new Point(116, 86);
            this.txtCODBillDays.MaxLength = 5;
            this.txtCODBillDays.Name = "txtCODBillDays";
            this.txtCODBillDays.RightToLeft = RightToLeft.Yes;
            this.txtCODBillDays.Size = new Size(63, 26);
            this.txtCODBillDays.TabIndex = 90;
            this.txtCODBillDays.KeyPress += new KeyPressEventHandler(this.txtCODBillPer_KeyPress);
            this.txtCODBillDays.Leave += new EventHandler(this.txtCODBillDays_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(201, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(126, 18);
            this.label2.TabIndex = 93;
            this.label2.Text = "PPD Quaterly %";
            // 
            // txtPPDQtrPer
            // 
            this.txtPPDQtrPer.BorderStyle = BorderStyle.FixedSingle;
            this.txtPPDQtrPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPPDQtrPer.Location = new Point(340, 17);
            this.txtPPDQtrPer.MaxLength = 5;
            this.txtPPDQtrPer.Name = "txtPPDQtrPer";
            this.txtPPDQtrPer.RightToLeft = RightToLeft.Yes;
            this.txtPPDQtrPer.Size = new Size(63, 26);
            this.txtPPDQtrPer.TabIndex = 87;
            this.txtPPDQtrPer.KeyPress += new KeyPressEventHandler(this.txtPPDQtrPer_KeyPress);
            this.txtPPDQtrPer.Leave += new EventHandler(this.txtPPDQtrPer_Leave);
            // 
            // lblPpdBillPer
            // 
            this.lblPpdBillPer.AutoSize = true;
            this.lblPpdBillPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPpdBillPer.Location = new Point(6, 19);
            this.lblPpdBillPer.Name = "lblPpdBillPer";
            this.lblPpdBillPer.Size = new Size(82, 18);
            this.lblPpdBillPer.TabIndex = 91;
            this.lblPpdBillPer.Text = "PPD Bill %";
            // 
            // txtPPDBillPer
            // 
            this.txtPPDBillPer.BorderStyle = BorderStyle.FixedSingle;
            this.txtPPDBillPer.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPPDBillPer.Location = new Point(116, 14);
            this.txtPPDBillPer.MaxLength = 5;
            this.txtPPDBillPer.Name = "txtPPDBillPer";
            this.txtPPDBillPer.RightToLeft = RightToLeft.Yes;
            this.txtPPDBillPer.Size = new Size(63, 26);
            this.txtPPDBillPer.TabIndex = 86;
            this.txtPPDBillPer.KeyPress += new KeyPressEventHandler(this.txtPPDBillPer_KeyPress);
            this.txtPPDBillPer.Leave += new EventHandler(this.txtPPDBillPer_Leave);
            // 
            // tbPgRCM
            // 
            this.tbPgRCM.BackColor = Color.FromArgb(192, 192, 255);
            this.tbPgRCM.Controls.Add(this.cbHsnCodes);
            this.tbPgRCM.Controls.Add(this.label25);
            this.tbPgRCM.Controls.Add(this.cbReverseCharge);
            this.tbPgRCM.Controls.Add(this.label24);
            this.tbPgRCM.Location = new Point(4, 23);
            this.tbPgRCM.Name = "tbPgRCM";
            this.tbPgRCM.Padding = new Padding(3);
            this.tbPgRCM.Size = new Size(759, 457);
            this.tbPgRCM.TabIndex = 7;
            this.tbPgRCM.Text = "Reverse Charge";
            // 
            // cbHsnCodes
            // 
            this.cbHsnCodes.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbHsnCodes.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbHsnCodes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbHsnCodes.DropDownWidth = 300;
            this.cbHsnCodes.FlatStyle = FlatStyle.Flat;
            this.cbHsnCodes.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbHsnCodes.ForeColor = Color.Black;
            this.cbHsnCodes.FormattingEnabled = true;
            this.cbHsnCodes.Location = new Point(134, 36);
            this.cbHsnCodes.Name = "cbHsnCodes";
            this.cbHsnCodes.Size = new Size(612, 26);
            this.cbHsnCodes.TabIndex = 56;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new Point(6, 39);
            this.label25.Name = "label25";
            this.label25.Size = new Size(89, 18);
            this.label25.TabIndex = 55;
            this.label25.Text = "HSN Code";
            // 
            // cbReverseCharge
            // 
            this.cbReverseCharge.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbReverseCharge.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbReverseCharge.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReverseCharge.FlatStyle = FlatStyle.Flat;
            this.cbReverseCharge.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbReverseCharge.FormattingEnabled = true;
            this.cbReverseCharge.Items.AddRange(new object[] {
            "Not Applicable",
            "Compulsory",
            "Daily Basis",
            "GST Reversal"});
            this.cbReverseCharge.Location = new Point(134, 6);
            this.cbReverseCharge.Name = "cbReverseCharge";
            this.cbReverseCharge.Size = new Size(273, 24);
            this.cbReverseCharge.TabIndex = 54;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new Point(1, 7);
            this.label24.Name = "label24";
            this.label24.Size = new Size(126, 18);
            this.label24.TabIndex = 53;
            this.label24.Text = "Reverse Charge";
            // 
            // cbBalanceType
            // 
            this.cbBalanceType.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbBalanceType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbBalanceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBalanceType.FlatStyle = FlatStyle.Flat;
            this.cbBalanceType.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbBalanceType.FormattingEnabled = true;
            this.cbBalanceType.Items.AddRange(new object[] {
            "Bill By Bill",
            "On Account"});
            this.cbBalanceType.Location = new Point(642, 102);
            this.cbBalanceType.Name = "cbBalanceType";
            this.cbBalanceType.Size = new Size(112, 26);
            this.cbBalanceType.TabIndex = 12;
            this.cbBalanceType.KeyDown += new KeyEventHandler(this.cbBalanceType_KeyDown);
            // 
            // lblBalType
            // 
            this.lblBalType.AutoSize = true;
            this.lblBalType.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBalType.Location = new Point(532, 105);
            this.lblBalType.Name = "lblBalType";
            this.lblBalType.Size = new Size(105, 18);
            this.lblBalType.TabIndex = 11;
            this.lblBalType.Text = "Balance Type";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(192, 192, 255);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.cbStatus);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.txtShortName);
            this.panel1.Controls.Add(this.lblShortName);
            this.panel1.Controls.Add(this.cbParty);
            this.panel1.Controls.Add(this.txtOpenAmt);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.cbBalAmtType);
            this.panel1.Controls.Add(this.lblOpening);
            this.panel1.Controls.Add(this.lblForList);
            this.panel1.Controls.Add(this.lblPrintAs);
            this.panel1.Controls.Add(this.txtPrintAs);
            this.panel1.Controls.Add(this.cbBalanceType);
            this.panel1.Controls.Add(this.lblBalType);
            this.panel1.Controls.Add(this.lblUnderGrp);
            this.panel1.Controls.Add(this.cbUnderGrp);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.ForeColor = Color.Black;
            this.panel1.Location = new Point(8, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(781, 800);
            this.panel1.TabIndex = 3;
            // 
            // cbStatus
            // 
            this.cbStatus.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbStatus.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStatus.DropDownWidth = 128;
            this.cbStatus.FlatStyle = FlatStyle.Flat;
            this.cbStatus.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cbStatus.ForeColor = Color.FromArgb(68, 18, 34);
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "Active",
            "De-Active"});
            this.cbStatus.Location = new Point(398, 102);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new Size(128, 26);
            this.cbStatus.TabIndex = 529;
            this.cbStatus.KeyDown += new KeyEventHandler(this.cbStatus_KeyDown);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new Point(335, 105);
            this.label26.Name = "label26";
            this.label26.Size = new Size(61, 18);
            this.label26.TabIndex = 528;
            this.label26.Text = "Status";
            // 
            // txtShortName
            // 
            this.txtShortName.BorderStyle = BorderStyle.FixedSingle;
            this.txtShortName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtShortName.Location = new Point(642, 70);
            this.txtShortName.MaxLength = 10;
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new Size(112, 26);
            this.txtShortName.TabIndex = 7;
            this.txtShortName.KeyPress += new KeyPressEventHandler(this.txtShortName_KeyPress);
            // 
            // lblShortName
            // 
            this.lblShortName.AutoSize = true;
            this.lblShortName.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShortName.Location = new Point(532, 73);
            this.lblShortName.Name = "lblShortName";
            this.lblShortName.Size = new Size(98, 18);
            this.lblShortName.TabIndex = 6;
            this.lblShortName.Text = "Short Name";
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = AutoCompleteMode.Append;
            this.cbParty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbParty.DropDownWidth = 739;
            this.cbParty.FlatStyle = FlatStyle.Flat;
            this.cbParty.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.ForeColor = Color.FromArgb(68, 18, 34);
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new Point(115, 10);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new Size(639, 26);
            this.cbParty.TabIndex = 1;
            this.cbParty.KeyDown += new KeyEventHandler(this.cbParty_KeyDown);
            this.cbParty.Leave += new EventHandler(this.cbParty_Leave);
            // 
            // txtOpenAmt
            // 
            this.txtOpenAmt.BorderStyle = BorderStyle.FixedSingle;
            this.txtOpenAmt.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpenAmt.Location = new Point(115, 102);
            this.txtOpenAmt.MaxLength = 10;
            this.txtOpenAmt.Name = "txtOpenAmt";
            this.txtOpenAmt.RightToLeft = RightToLeft.Yes;
            this.txtOpenAmt.Size = new Size(155, 26);
            this.txtOpenAmt.TabIndex = 9;
            this.txtOpenAmt.KeyPress += new KeyPressEventHandler(this.txtOpenAmt_KeyPress);
            this.txtOpenAmt.Leave += new EventHandler(this.txtOpenAmt_Leave);
            // 
            // cbBalAmtType
            // 
            this.cbBalAmtType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBalAmtType.FlatStyle = FlatStyle.Flat;
            this.cbBalAmtType.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbBalAmtType.FormattingEnabled = true;
            this.cbBalAmtType.Items.AddRange(new object[] {
            "Cr",
            "Dr"});
            this.cbBalAmtType.Location = new Point(271, 102);
            this.cbBalAmtType.MaxDropDownItems = 2;
            this.cbBalAmtType.Name = "cbBalAmtType";
            this.cbBalAmtType.Size = new Size(58, 26);
            this.cbBalAmtType.TabIndex = 10;
            this.cbBalAmtType.KeyDown += new KeyEventHandler(this.cbBalAmtType_KeyDown);
            // 
            // lblOpening
            // 
            this.lblOpening.AutoSize = true;
            this.lblOpening.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOpening.Location = new Point(8, 103);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.Size = new Size(68, 18);
            this.lblOpening.TabIndex = 8;
            this.lblOpening.Text = "Opening";
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.Font = new Font("Book Antiqua", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.ForeColor = Color.White;
            this.lblForList.Location = new Point(292, 624);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new Size(152, 18);
            this.lblForList.TabIndex = 527;
            this.lblForList.Text = "AVAILABLE LEDGERS";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = Color.FromArgb(68, 18, 34);
            this.lblHeader.Font = new Font("Book Antiqua", 14.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = Color.White;
            this.lblHeader.Location = new Point(299, -2);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(182, 23);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "LEDGER MASTER";
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = SystemColors.Highlight;
            this.toolTip1.ForeColor = Color.White;
            this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Hints : ";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmLedger
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(68, 18, 34);
            this.ClientSize = new Size(801, 827);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmLedger";
            this.Text = "Ledger Master";
            this.Load += new EventHandler(this.frmLedgerMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tbPgCorp.ResumeLayout(false);
            this.tbPgCorp.PerformLayout();
            this.grbSez.ResumeLayout(false);
            this.grbSez.PerformLayout();
            this.tbPgOther.ResumeLayout(false);
            this.tbPgOther.PerformLayout();
            this.grpDelivery.ResumeLayout(false);
            this.grpDelivery.PerformLayout();
            this.tbPgVehicle.ResumeLayout(false);
            this.tbPgVehicle.PerformLayout();
            this.tbPgPersonal.ResumeLayout(false);
            this.tbPgPersonal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbWaterMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).EndInit();
            this.tbPgTyre.ResumeLayout(false);
            this.tbPgTyre.PerformLayout();
            this.tbPgRCM.ResumeLayout(false);
            this.tbPgRCM.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
