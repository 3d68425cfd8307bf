using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleOrder
    {
        /// <summary>Creates, names and lays out the controls the screen's code uses; wires their handlers.</summary>
        private void InitializeComponent()
        {
            this.lblSONo = new Label();
            this.txtSONo = new TextBox();
            this.txtSno = new TextBox();
            this.lblSODate = new Label();
            this.dtpSO = new DateTimePicker();
            this.lblPONo = new Label();
            this.txtPONo = new TextBox();
            this.lblPODate = new Label();
            this.dtpPO = new DateTimePicker();
            this.lblParty = new Label();
            this.txtParty = new TextBox();
            this.lblPlace = new Label();
            this.txtPlace = new TextBox();
            this.rtbPartyDetails = new RichTextBox();
            this.lblCompany = new Label();
            this.cbCompany = new ComboBox();
            this.lblProduct = new Label();
            this.txtProduct = new TextBox();
            this.lblQty = new Label();
            this.txtQty = new TextBox();
            this.lblFree = new Label();
            this.txtFree = new TextBox();
            this.lblDisc = new Label();
            this.txtDisc = new TextBox();
            this.lblMRP = new Label();
            this.txtMRP = new TextBox();
            this.lblRate = new Label();
            this.txtRate = new TextBox();
            this.btnItemRemarks = new Button();
            this.lblProductWithPack = new Label();
            this.dgvProductDetails = new DataGridView();
            this.pnlProductDetails = new Panel();
            this.lblProductTax = new Label();
            this.cbProductTax = new ComboBox();
            this.txtProductTax = new TextBox();
            this.cbTaxOn = new ComboBox();
            this.cbTaxMrpType = new ComboBox();
            this.lblProductExcise = new Label();
            this.cbProductExcise = new ComboBox();
            this.txtProductExcise = new TextBox();
            this.cbExciseOn = new ComboBox();
            this.cbExciseMRPType = new ComboBox();
            this.lblProdRemark = new Label();
            this.txtProdRemark1 = new TextBox();
            this.txtProdRemark2 = new TextBox();
            this.dgv1 = new DataGridView();
            this.lblWayBill = new Label();
            this.txtWayBill = new TextBox();
            this.lblTransporter = new Label();
            this.cbTransporter = new ComboBox();
            this.lblTerms = new Label();
            this.txtTerms = new TextBox();
            this.lblRemarks = new Label();
            this.txtRemarks = new TextBox();
            this.dgvTaxDetails = new DataGridView();
            this.lblTotalAmount = new Label();
            this.txtTotalAmount = new TextBox();
            this.lblDiscount = new Label();
            this.txtDiscountPer = new TextBox();
            this.txtDiscountBill = new TextBox();
            this.lblExcise = new Label();
            this.cbExcise = new ComboBox();
            this.txtExcisePer = new TextBox();
            this.txtExcise = new TextBox();
            this.lblTax = new Label();
            this.cbTax = new ComboBox();
            this.txtTaxPer = new TextBox();
            this.txtTax = new TextBox();
            this.lblFreight = new Label();
            this.cbFreight = new ComboBox();
            this.txtFreight = new TextBox();
            this.lblOther = new Label();
            this.cbOther = new ComboBox();
            this.txtOther = new TextBox();
            this.lblMisc = new Label();
            this.cbMisc = new ComboBox();
            this.txtMisc = new TextBox();
            this.lblRound = new Label();
            this.txtRound = new TextBox();
            this.lblGrand = new Label();
            this.txtGrand = new TextBox();
            this.pnlLedger = new Panel();
            this.dgvPartyDetails = new DataGridView();
            this.lblLedgAddress = new Label();
            this.lblLedgMobile = new Label();
            this.lblLedgTin = new Label();
            this.dgvList = new DataGridView();
            this.panelPrint = new Panel();
            this.lblPrintFormat = new Label();
            this.cbPrintFormat = new ComboBox();
            this.btnClosePnlPrint = new Button();
            this.printDialog1 = new PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.SuspendLayout();
            // lblSONo
            this.lblSONo.Name = "lblSONo";
            this.lblSONo.Location = new System.Drawing.Point(10, 10);
            this.lblSONo.Size = new System.Drawing.Size(70, 20);
            this.lblSONo.Text = "Order No.";
            this.Controls.Add(this.lblSONo);
            // txtSONo
            this.txtSONo.Name = "txtSONo";
            this.txtSONo.Location = new System.Drawing.Point(85, 8);
            this.txtSONo.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtSONo);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(200, 8);
            this.txtSno.Size = new System.Drawing.Size(40, 20);
            this.txtSno.Visible = false;
            this.Controls.Add(this.txtSno);
            // lblSODate
            this.lblSODate.Name = "lblSODate";
            this.lblSODate.Location = new System.Drawing.Point(250, 10);
            this.lblSODate.Size = new System.Drawing.Size(70, 20);
            this.lblSODate.Text = "Order Date";
            this.Controls.Add(this.lblSODate);
            // dtpSO
            this.dtpSO.Name = "dtpSO";
            this.dtpSO.Location = new System.Drawing.Point(325, 8);
            this.dtpSO.Size = new System.Drawing.Size(110, 20);
            this.dtpSO.Format = DateTimePickerFormat.Custom;
            this.dtpSO.CustomFormat = "dd/MM/yyyy";
            this.dtpSO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpSO_KeyPress);
            this.dtpSO.Leave += new System.EventHandler(this.dtpSO_Leave);
            this.Controls.Add(this.dtpSO);
            // lblPONo
            this.lblPONo.Name = "lblPONo";
            this.lblPONo.Location = new System.Drawing.Point(445, 10);
            this.lblPONo.Size = new System.Drawing.Size(110, 20);
            this.lblPONo.Text = "Party's Order No.";
            this.Controls.Add(this.lblPONo);
            // txtPONo
            this.txtPONo.Name = "txtPONo";
            this.txtPONo.Location = new System.Drawing.Point(560, 8);
            this.txtPONo.Size = new System.Drawing.Size(110, 20);
            this.txtPONo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPONo_KeyPress);
            this.txtPONo.Leave += new System.EventHandler(this.txtPONo_Leave);
            this.Controls.Add(this.txtPONo);
            // lblPODate
            this.lblPODate.Name = "lblPODate";
            this.lblPODate.Location = new System.Drawing.Point(680, 10);
            this.lblPODate.Size = new System.Drawing.Size(70, 20);
            this.lblPODate.Text = "Order Date";
            this.Controls.Add(this.lblPODate);
            // dtpPO
            this.dtpPO.Name = "dtpPO";
            this.dtpPO.Location = new System.Drawing.Point(755, 8);
            this.dtpPO.Size = new System.Drawing.Size(110, 20);
            this.dtpPO.Format = DateTimePickerFormat.Custom;
            this.dtpPO.CustomFormat = "dd/MM/yyyy";
            this.dtpPO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpPO_KeyPress);
            this.Controls.Add(this.dtpPO);
            // lblParty
            this.lblParty.Name = "lblParty";
            this.lblParty.Location = new System.Drawing.Point(10, 36);
            this.lblParty.Size = new System.Drawing.Size(70, 20);
            this.lblParty.Text = "Party";
            this.Controls.Add(this.lblParty);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(85, 34);
            this.txtParty.Size = new System.Drawing.Size(350, 20);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            this.Controls.Add(this.txtParty);
            // lblPlace
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Location = new System.Drawing.Point(445, 36);
            this.lblPlace.Size = new System.Drawing.Size(50, 20);
            this.lblPlace.Text = "Place";
            this.Controls.Add(this.lblPlace);
            // txtPlace
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Location = new System.Drawing.Point(500, 34);
            this.txtPlace.Size = new System.Drawing.Size(170, 20);
            this.Controls.Add(this.txtPlace);
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(680, 32);
            this.rtbPartyDetails.Size = new System.Drawing.Size(300, 40);
            this.Controls.Add(this.rtbPartyDetails);
            // lblCompany
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Location = new System.Drawing.Point(10, 78);
            this.lblCompany.Size = new System.Drawing.Size(70, 20);
            this.lblCompany.Text = "Company";
            this.Controls.Add(this.lblCompany);
            // cbCompany
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Location = new System.Drawing.Point(10, 98);
            this.cbCompany.Size = new System.Drawing.Size(110, 21);
            this.cbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompany_KeyPress);
            this.cbCompany.Enter += new System.EventHandler(this.cbCompany_Enter);
            this.cbCompany.Leave += new System.EventHandler(this.cbCompany_Leave);
            this.Controls.Add(this.cbCompany);
            // lblProduct
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Location = new System.Drawing.Point(125, 78);
            this.lblProduct.Size = new System.Drawing.Size(70, 20);
            this.lblProduct.Text = "Product";
            this.Controls.Add(this.lblProduct);
            // txtProduct
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Location = new System.Drawing.Point(125, 98);
            this.txtProduct.Size = new System.Drawing.Size(300, 20);
            this.txtProduct.Enter += new System.EventHandler(this.txtProduct_Enter);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            this.txtProduct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProduct_KeyPress);
            this.txtProduct.Leave += new System.EventHandler(this.txtProduct_Leave);
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            this.Controls.Add(this.txtProduct);
            // lblQty
            this.lblQty.Name = "lblQty";
            this.lblQty.Location = new System.Drawing.Point(430, 78);
            this.lblQty.Size = new System.Drawing.Size(60, 20);
            this.lblQty.Text = "Qty.";
            this.Controls.Add(this.lblQty);
            // txtQty
            this.txtQty.Name = "txtQty";
            this.txtQty.Location = new System.Drawing.Point(430, 98);
            this.txtQty.Size = new System.Drawing.Size(60, 20);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
            this.Controls.Add(this.txtQty);
            // lblFree
            this.lblFree.Name = "lblFree";
            this.lblFree.Location = new System.Drawing.Point(495, 78);
            this.lblFree.Size = new System.Drawing.Size(60, 20);
            this.lblFree.Text = "Free";
            this.Controls.Add(this.lblFree);
            // txtFree
            this.txtFree.Name = "txtFree";
            this.txtFree.Location = new System.Drawing.Point(495, 98);
            this.txtFree.Size = new System.Drawing.Size(60, 20);
            this.txtFree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFree_KeyPress);
            this.txtFree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFree_KeyDown);
            this.Controls.Add(this.txtFree);
            // lblDisc
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Location = new System.Drawing.Point(560, 78);
            this.lblDisc.Size = new System.Drawing.Size(60, 20);
            this.lblDisc.Text = "Disc. %";
            this.Controls.Add(this.lblDisc);
            // txtDisc
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Location = new System.Drawing.Point(560, 98);
            this.txtDisc.Size = new System.Drawing.Size(60, 20);
            this.txtDisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisc_KeyPress);
            this.txtDisc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDisc_KeyDown);
            this.Controls.Add(this.txtDisc);
            // lblMRP
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Location = new System.Drawing.Point(625, 78);
            this.lblMRP.Size = new System.Drawing.Size(70, 20);
            this.lblMRP.Text = "M.R.P.";
            this.Controls.Add(this.lblMRP);
            // txtMRP
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Location = new System.Drawing.Point(625, 98);
            this.txtMRP.Size = new System.Drawing.Size(70, 20);
            this.txtMRP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMRP_KeyPress);
            this.txtMRP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMRP_KeyDown);
            this.Controls.Add(this.txtMRP);
            // lblRate
            this.lblRate.Name = "lblRate";
            this.lblRate.Location = new System.Drawing.Point(700, 78);
            this.lblRate.Size = new System.Drawing.Size(70, 20);
            this.lblRate.Text = "Rate";
            this.Controls.Add(this.lblRate);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(700, 98);
            this.txtRate.Size = new System.Drawing.Size(70, 20);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            this.txtRate.Leave += new System.EventHandler(this.txtRate_Leave);
            this.txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRate_KeyDown);
            this.Controls.Add(this.txtRate);
            // btnItemRemarks
            this.btnItemRemarks.Name = "btnItemRemarks";
            this.btnItemRemarks.Location = new System.Drawing.Point(775, 96);
            this.btnItemRemarks.Size = new System.Drawing.Size(80, 23);
            this.btnItemRemarks.Text = "Remarks";
            this.btnItemRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnItemRemarks_KeyPress);
            this.Controls.Add(this.btnItemRemarks);
            // lblProductWithPack
            this.lblProductWithPack.Name = "lblProductWithPack";
            this.lblProductWithPack.Location = new System.Drawing.Point(860, 100);
            this.lblProductWithPack.Size = new System.Drawing.Size(300, 20);
            this.lblProductWithPack.Text = "";
            this.Controls.Add(this.lblProductWithPack);
            // dgvProductDetails
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.Location = new System.Drawing.Point(125, 120);
            this.dgvProductDetails.Size = new System.Drawing.Size(816, 200);
            this.dgvProductDetails.Visible = false;
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.ReadOnly = true;
            this.dgvProductDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductDetails_KeyDown);
            this.dgvProductDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvProductDetails_KeyPress);
            this.dgvProductDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDetails_RowEnter);
            this.dgvProductDetails.Leave += new System.EventHandler(this.dgvProductDetails_Leave);
            this.dgvProductDetails.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDetails_CellDoubleClick);
            this.Controls.Add(this.dgvProductDetails);
            // pnlProductDetails
            this.pnlProductDetails.Name = "pnlProductDetails";
            this.pnlProductDetails.Location = new System.Drawing.Point(125, 120);
            this.pnlProductDetails.Size = new System.Drawing.Size(700, 80);
            this.pnlProductDetails.Visible = false;
            this.pnlProductDetails.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlProductDetails);
            // lblProductTax
            this.lblProductTax.Name = "lblProductTax";
            this.lblProductTax.Location = new System.Drawing.Point(5, 5);
            this.lblProductTax.Size = new System.Drawing.Size(60, 20);
            this.lblProductTax.Text = "Tax";
            this.pnlProductDetails.Controls.Add(this.lblProductTax);
            // cbProductTax
            this.cbProductTax.Name = "cbProductTax";
            this.cbProductTax.Location = new System.Drawing.Point(70, 3);
            this.cbProductTax.Size = new System.Drawing.Size(150, 21);
            this.cbProductTax.SelectedIndexChanged += new System.EventHandler(this.cbProductTax_SelectedIndexChanged);
            this.cbProductTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductTax_KeyPress);
            this.cbProductTax.Leave += new System.EventHandler(this.cbProductTax_Leave);
            this.pnlProductDetails.Controls.Add(this.cbProductTax);
            // txtProductTax
            this.txtProductTax.Name = "txtProductTax";
            this.txtProductTax.Location = new System.Drawing.Point(225, 3);
            this.txtProductTax.Size = new System.Drawing.Size(50, 20);
            this.pnlProductDetails.Controls.Add(this.txtProductTax);
            // cbTaxOn
            this.cbTaxOn.Name = "cbTaxOn";
            this.cbTaxOn.Location = new System.Drawing.Point(280, 3);
            this.cbTaxOn.Size = new System.Drawing.Size(80, 21);
            this.cbTaxOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.pnlProductDetails.Controls.Add(this.cbTaxOn);
            // cbTaxMrpType
            this.cbTaxMrpType.Name = "cbTaxMrpType";
            this.cbTaxMrpType.Location = new System.Drawing.Point(365, 3);
            this.cbTaxMrpType.Size = new System.Drawing.Size(90, 21);
            this.cbTaxMrpType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.pnlProductDetails.Controls.Add(this.cbTaxMrpType);
            // lblProductExcise
            this.lblProductExcise.Name = "lblProductExcise";
            this.lblProductExcise.Location = new System.Drawing.Point(5, 29);
            this.lblProductExcise.Size = new System.Drawing.Size(60, 20);
            this.lblProductExcise.Text = "Excise";
            this.pnlProductDetails.Controls.Add(this.lblProductExcise);
            // cbProductExcise
            this.cbProductExcise.Name = "cbProductExcise";
            this.cbProductExcise.Location = new System.Drawing.Point(70, 27);
            this.cbProductExcise.Size = new System.Drawing.Size(150, 21);
            this.cbProductExcise.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductExcise_KeyPress);
            this.pnlProductDetails.Controls.Add(this.cbProductExcise);
            // txtProductExcise
            this.txtProductExcise.Name = "txtProductExcise";
            this.txtProductExcise.Location = new System.Drawing.Point(225, 27);
            this.txtProductExcise.Size = new System.Drawing.Size(50, 20);
            this.pnlProductDetails.Controls.Add(this.txtProductExcise);
            // cbExciseOn
            this.cbExciseOn.Name = "cbExciseOn";
            this.cbExciseOn.Location = new System.Drawing.Point(280, 27);
            this.cbExciseOn.Size = new System.Drawing.Size(80, 21);
            this.cbExciseOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.pnlProductDetails.Controls.Add(this.cbExciseOn);
            // cbExciseMRPType
            this.cbExciseMRPType.Name = "cbExciseMRPType";
            this.cbExciseMRPType.Location = new System.Drawing.Point(365, 27);
            this.cbExciseMRPType.Size = new System.Drawing.Size(90, 21);
            this.cbExciseMRPType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.pnlProductDetails.Controls.Add(this.cbExciseMRPType);
            // lblProdRemark
            this.lblProdRemark.Name = "lblProdRemark";
            this.lblProdRemark.Location = new System.Drawing.Point(5, 53);
            this.lblProdRemark.Size = new System.Drawing.Size(60, 20);
            this.lblProdRemark.Text = "Remarks";
            this.pnlProductDetails.Controls.Add(this.lblProdRemark);
            // txtProdRemark1
            this.txtProdRemark1.Name = "txtProdRemark1";
            this.txtProdRemark1.Location = new System.Drawing.Point(70, 51);
            this.txtProdRemark1.Size = new System.Drawing.Size(250, 20);
            this.txtProdRemark1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProdRemark1_KeyPress);
            this.pnlProductDetails.Controls.Add(this.txtProdRemark1);
            // txtProdRemark2
            this.txtProdRemark2.Name = "txtProdRemark2";
            this.txtProdRemark2.Location = new System.Drawing.Point(325, 51);
            this.txtProdRemark2.Size = new System.Drawing.Size(250, 20);
            this.txtProdRemark2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProdRemark2_KeyDown);
            this.pnlProductDetails.Controls.Add(this.txtProdRemark2);
            // dgv1
            this.dgv1.Name = "dgv1";
            this.dgv1.Location = new System.Drawing.Point(10, 125);
            this.dgv1.Size = new System.Drawing.Size(970, 250);
            this.dgv1.ReadOnly = true;
            this.dgv1.Columns.Add("DcSno", "S.No.");
            this.dgv1.Columns.Add("DcCompany", "Company");
            this.dgv1.Columns.Add("DcProduct", "Product");
            this.dgv1.Columns.Add("DcUnit", "Unit");
            this.dgv1.Columns.Add("DcQuantity", "Qty.");
            this.dgv1.Columns.Add("DcFreeQty", "Free");
            this.dgv1.Columns.Add("DcDisc", "Disc. %");
            this.dgv1.Columns.Add("DcMrp", "M.R.P.");
            this.dgv1.Columns.Add("DcRate", "Rate");
            this.dgv1.Columns.Add("DcAmt", "Amount");
            this.dgv1.Columns.Add("DcTax", "Tax");
            this.dgv1.Columns.Add("DcTaxAmt", "Tax Amt.");
            this.dgv1.Columns.Add("DcExcise", "Excise");
            this.dgv1.Columns.Add("DcExciseAmt", "Excise Amt.");
            this.dgv1.Columns.Add("DcPrdCode", "Product Code");
            this.dgv1.Columns.Add("DcRemark1", "Remark 1");
            this.dgv1.Columns.Add("DcRemark2", "Remark 2");
            this.dgv1.Columns.Add("DcCessAmt", "Cess Amt.");
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.Controls.Add(this.dgv1);
            // lblWayBill
            this.lblWayBill.Name = "lblWayBill";
            this.lblWayBill.Location = new System.Drawing.Point(10, 385);
            this.lblWayBill.Size = new System.Drawing.Size(70, 20);
            this.lblWayBill.Text = "Way Bill";
            this.Controls.Add(this.lblWayBill);
            // txtWayBill
            this.txtWayBill.Name = "txtWayBill";
            this.txtWayBill.Location = new System.Drawing.Point(85, 383);
            this.txtWayBill.Size = new System.Drawing.Size(150, 20);
            this.txtWayBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWayBill_KeyPress);
            this.Controls.Add(this.txtWayBill);
            // lblTransporter
            this.lblTransporter.Name = "lblTransporter";
            this.lblTransporter.Location = new System.Drawing.Point(10, 409);
            this.lblTransporter.Size = new System.Drawing.Size(70, 20);
            this.lblTransporter.Text = "Transporter";
            this.Controls.Add(this.lblTransporter);
            // cbTransporter
            this.cbTransporter.Name = "cbTransporter";
            this.cbTransporter.Location = new System.Drawing.Point(85, 407);
            this.cbTransporter.Size = new System.Drawing.Size(150, 21);
            this.cbTransporter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTransporter_KeyPress);
            this.Controls.Add(this.cbTransporter);
            // lblTerms
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Location = new System.Drawing.Point(10, 433);
            this.lblTerms.Size = new System.Drawing.Size(70, 20);
            this.lblTerms.Text = "Terms";
            this.Controls.Add(this.lblTerms);
            // txtTerms
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Location = new System.Drawing.Point(85, 431);
            this.txtTerms.Size = new System.Drawing.Size(250, 20);
            this.txtTerms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTerms_KeyPress);
            this.Controls.Add(this.txtTerms);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Location = new System.Drawing.Point(10, 457);
            this.lblRemarks.Size = new System.Drawing.Size(70, 20);
            this.lblRemarks.Text = "Remarks";
            this.Controls.Add(this.lblRemarks);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(85, 455);
            this.txtRemarks.Size = new System.Drawing.Size(250, 20);
            this.txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarks_KeyPress);
            this.Controls.Add(this.txtRemarks);
            // dgvTaxDetails
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.Location = new System.Drawing.Point(10, 480);
            this.dgvTaxDetails.Size = new System.Drawing.Size(450, 110);
            this.dgvTaxDetails.ReadOnly = true;
            this.dgvTaxDetails.Columns.Add("TxTax", "Tax");
            this.dgvTaxDetails.Columns.Add("TxAmount", "Amount");
            this.dgvTaxDetails.Columns.Add("TxTaxAmt", "Tax Amt.");
            this.dgvTaxDetails.Columns.Add("TxTaxPer", "Tax %");
            this.dgvTaxDetails.Columns.Add("TxCess", "Cess");
            this.Controls.Add(this.dgvTaxDetails);
            // lblTotalAmount
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Location = new System.Drawing.Point(600, 385);
            this.lblTotalAmount.Size = new System.Drawing.Size(100, 20);
            this.lblTotalAmount.Text = "Total Amount";
            this.Controls.Add(this.lblTotalAmount);
            // txtTotalAmount
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Location = new System.Drawing.Point(860, 383);
            this.txtTotalAmount.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtTotalAmount);
            // lblDiscount
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Location = new System.Drawing.Point(600, 409);
            this.lblDiscount.Size = new System.Drawing.Size(100, 20);
            this.lblDiscount.Text = "Discount %";
            this.Controls.Add(this.lblDiscount);
            // txtDiscountPer
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.Location = new System.Drawing.Point(705, 407);
            this.txtDiscountPer.Size = new System.Drawing.Size(60, 20);
            this.txtDiscountPer.Leave += new System.EventHandler(this.txtDiscountPer_Leave);
            this.txtDiscountPer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscountPer_KeyPress);
            this.Controls.Add(this.txtDiscountPer);
            // txtDiscountBill
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.Location = new System.Drawing.Point(860, 407);
            this.txtDiscountBill.Size = new System.Drawing.Size(110, 20);
            this.txtDiscountBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtDiscountBill.Leave += new System.EventHandler(this.txt_Leave);
            this.Controls.Add(this.txtDiscountBill);
            // lblExcise
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.Location = new System.Drawing.Point(600, 433);
            this.lblExcise.Size = new System.Drawing.Size(100, 20);
            this.lblExcise.Text = "Excise";
            this.Controls.Add(this.lblExcise);
            // cbExcise
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.Location = new System.Drawing.Point(705, 431);
            this.cbExcise.Size = new System.Drawing.Size(90, 21);
            this.cbExcise.Leave += new System.EventHandler(this.cbExcise_Leave);
            this.cbExcise.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbExcise_KeyPress);
            this.Controls.Add(this.cbExcise);
            // txtExcisePer
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.Location = new System.Drawing.Point(800, 431);
            this.txtExcisePer.Size = new System.Drawing.Size(55, 20);
            this.txtExcisePer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtExcisePer.Leave += new System.EventHandler(this.txt_Leave);
            this.Controls.Add(this.txtExcisePer);
            // txtExcise
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.Location = new System.Drawing.Point(860, 431);
            this.txtExcise.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtExcise);
            // lblTax
            this.lblTax.Name = "lblTax";
            this.lblTax.Location = new System.Drawing.Point(600, 457);
            this.lblTax.Size = new System.Drawing.Size(100, 20);
            this.lblTax.Text = "Tax";
            this.Controls.Add(this.lblTax);
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(705, 455);
            this.cbTax.Size = new System.Drawing.Size(90, 21);
            this.cbTax.Leave += new System.EventHandler(this.cbTax_Leave);
            this.cbTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTax_KeyPress);
            this.Controls.Add(this.cbTax);
            // txtTaxPer
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.Location = new System.Drawing.Point(800, 455);
            this.txtTaxPer.Size = new System.Drawing.Size(55, 20);
            this.txtTaxPer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtTaxPer.Leave += new System.EventHandler(this.txt_Leave);
            this.Controls.Add(this.txtTaxPer);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(860, 455);
            this.txtTax.Size = new System.Drawing.Size(110, 20);
            this.Controls.Add(this.txtTax);
            // lblFreight
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Location = new System.Drawing.Point(600, 481);
            this.lblFreight.Size = new System.Drawing.Size(100, 20);
            this.lblFreight.Text = "Freight";
            this.Controls.Add(this.lblFreight);
            // cbFreight
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.Location = new System.Drawing.Point(705, 479);
            this.cbFreight.Size = new System.Drawing.Size(150, 21);
            this.cbFreight.Leave += new System.EventHandler(this.cbFreight_Leave);
            this.cbFreight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbFreight_KeyPress);
            this.Controls.Add(this.cbFreight);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(860, 479);
            this.txtFreight.Size = new System.Drawing.Size(110, 20);
            this.txtFreight.Leave += new System.EventHandler(this.txtFreight_Leave);
            this.txtFreight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFreight_KeyPress);
            this.Controls.Add(this.txtFreight);
            // lblOther
            this.lblOther.Name = "lblOther";
            this.lblOther.Location = new System.Drawing.Point(600, 505);
            this.lblOther.Size = new System.Drawing.Size(100, 20);
            this.lblOther.Text = "Other";
            this.Controls.Add(this.lblOther);
            // cbOther
            this.cbOther.Name = "cbOther";
            this.cbOther.Location = new System.Drawing.Point(705, 503);
            this.cbOther.Size = new System.Drawing.Size(150, 21);
            this.cbOther.Leave += new System.EventHandler(this.cbOther_Leave);
            this.cbOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOther_KeyPress);
            this.Controls.Add(this.cbOther);
            // txtOther
            this.txtOther.Name = "txtOther";
            this.txtOther.Location = new System.Drawing.Point(860, 503);
            this.txtOther.Size = new System.Drawing.Size(110, 20);
            this.txtOther.Leave += new System.EventHandler(this.txtOther_Leave);
            this.txtOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOther_KeyPress);
            this.Controls.Add(this.txtOther);
            // lblMisc
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Location = new System.Drawing.Point(600, 529);
            this.lblMisc.Size = new System.Drawing.Size(100, 20);
            this.lblMisc.Text = "Misc.";
            this.Controls.Add(this.lblMisc);
            // cbMisc
            this.cbMisc.Name = "cbMisc";
            this.cbMisc.Location = new System.Drawing.Point(705, 527);
            this.cbMisc.Size = new System.Drawing.Size(150, 21);
            this.cbMisc.Leave += new System.EventHandler(this.cbMisc_Leave);
            this.cbMisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMisc_KeyPress);
            this.Controls.Add(this.cbMisc);
            // txtMisc
            this.txtMisc.Name = "txtMisc";
            this.txtMisc.Location = new System.Drawing.Point(860, 527);
            this.txtMisc.Size = new System.Drawing.Size(110, 20);
            this.txtMisc.Leave += new System.EventHandler(this.txtMisc_Leave);
            this.txtMisc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMisc_KeyPress);
            this.Controls.Add(this.txtMisc);
            // lblRound
            this.lblRound.Name = "lblRound";
            this.lblRound.Location = new System.Drawing.Point(600, 553);
            this.lblRound.Size = new System.Drawing.Size(100, 20);
            this.lblRound.Text = "Round Off";
            this.Controls.Add(this.lblRound);
            // txtRound
            this.txtRound.Name = "txtRound";
            this.txtRound.Location = new System.Drawing.Point(860, 551);
            this.txtRound.Size = new System.Drawing.Size(110, 20);
            this.txtRound.Leave += new System.EventHandler(this.txtRound_Leave);
            this.txtRound.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRound_KeyPress);
            this.Controls.Add(this.txtRound);
            // lblGrand
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Location = new System.Drawing.Point(600, 577);
            this.lblGrand.Size = new System.Drawing.Size(100, 20);
            this.lblGrand.Text = "Grand Total";
            this.Controls.Add(this.lblGrand);
            // txtGrand
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.Location = new System.Drawing.Point(860, 575);
            this.txtGrand.Size = new System.Drawing.Size(110, 20);
            this.txtGrand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGrand_KeyDown);
            this.Controls.Add(this.txtGrand);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(85, 56);
            this.pnlLedger.Size = new System.Drawing.Size(897, 419);
            this.pnlLedger.Visible = false;
            this.pnlLedger.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlLedger);
            this.pnlLedger.BringToFront();
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.Location = new System.Drawing.Point(3, 3);
            this.dgvPartyDetails.Size = new System.Drawing.Size(891, 338);
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.ReadOnly = true;
            this.dgvPartyDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPartyDetails.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_CellDoubleClick);
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            this.dgvPartyDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPartyDetails_KeyDown);
            this.dgvPartyDetails.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_CellEnter);
            this.dgvPartyDetails.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowLeave);
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Location = new System.Drawing.Point(3, 345);
            this.lblLedgAddress.Size = new System.Drawing.Size(600, 20);
            this.lblLedgAddress.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Location = new System.Drawing.Point(3, 369);
            this.lblLedgMobile.Size = new System.Drawing.Size(300, 20);
            this.lblLedgMobile.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // lblLedgTin
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.Location = new System.Drawing.Point(3, 393);
            this.lblLedgTin.Size = new System.Drawing.Size(300, 20);
            this.lblLedgTin.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgTin);
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.Location = new System.Drawing.Point(10, 18);
            this.dgvList.Size = new System.Drawing.Size(970, 570);
            this.dgvList.Visible = false;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.CurrentCellChanged += new System.EventHandler(this.dgvList_CurrentCellChanged);
            this.dgvList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvList_KeyPress);
            this.Controls.Add(this.dgvList);
            this.dgvList.BringToFront();
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Location = new System.Drawing.Point(350, 250);
            this.panelPrint.Size = new System.Drawing.Size(300, 90);
            this.panelPrint.Visible = false;
            this.panelPrint.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.panelPrint);
            // lblPrintFormat
            this.lblPrintFormat.Name = "lblPrintFormat";
            this.lblPrintFormat.Location = new System.Drawing.Point(10, 10);
            this.lblPrintFormat.Size = new System.Drawing.Size(100, 20);
            this.lblPrintFormat.Text = "Print Format";
            this.panelPrint.Controls.Add(this.lblPrintFormat);
            // cbPrintFormat
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Location = new System.Drawing.Point(10, 32);
            this.cbPrintFormat.Size = new System.Drawing.Size(200, 21);
            this.cbPrintFormat.Items.AddRange(new object[] { "Preview", "Print", "Create Pdf", "Print (Style2)", "Email To Party" });
            this.cbPrintFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintFormat_KeyPress);
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            // btnClosePnlPrint
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Location = new System.Drawing.Point(220, 30);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(70, 23);
            this.btnClosePnlPrint.Text = "Close";
            this.btnClosePnlPrint.Click += new System.EventHandler(this.btnClosePnlPrint_Click);
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // form
            this.ClientSize = new System.Drawing.Size(990, 600);
            this.Name = "frmSaleOrder";
            this.Text = "SALE ORDER";
            this.KeyPreview = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblSONo;
        private TextBox txtSONo;
        private TextBox txtSno;
        private Label lblSODate;
        private DateTimePicker dtpSO;
        private Label lblPONo;
        private TextBox txtPONo;
        private Label lblPODate;
        private DateTimePicker dtpPO;
        private Label lblParty;
        private TextBox txtParty;
        private Label lblPlace;
        private TextBox txtPlace;
        private RichTextBox rtbPartyDetails;
        private Label lblCompany;
        private ComboBox cbCompany;
        private Label lblProduct;
        private TextBox txtProduct;
        private Label lblQty;
        private TextBox txtQty;
        private Label lblFree;
        private TextBox txtFree;
        private Label lblDisc;
        private TextBox txtDisc;
        private Label lblMRP;
        private TextBox txtMRP;
        private Label lblRate;
        private TextBox txtRate;
        private Button btnItemRemarks;
        private Label lblProductWithPack;
        private DataGridView dgvProductDetails;
        private Panel pnlProductDetails;
        private Label lblProductTax;
        private ComboBox cbProductTax;
        private TextBox txtProductTax;
        private ComboBox cbTaxOn;
        private ComboBox cbTaxMrpType;
        private Label lblProductExcise;
        private ComboBox cbProductExcise;
        private TextBox txtProductExcise;
        private ComboBox cbExciseOn;
        private ComboBox cbExciseMRPType;
        private Label lblProdRemark;
        private TextBox txtProdRemark1;
        private TextBox txtProdRemark2;
        private DataGridView dgv1;
        private Label lblWayBill;
        private TextBox txtWayBill;
        private Label lblTransporter;
        private ComboBox cbTransporter;
        private Label lblTerms;
        private TextBox txtTerms;
        private Label lblRemarks;
        private TextBox txtRemarks;
        private DataGridView dgvTaxDetails;
        private Label lblTotalAmount;
        private TextBox txtTotalAmount;
        private Label lblDiscount;
        private TextBox txtDiscountPer;
        private TextBox txtDiscountBill;
        private Label lblExcise;
        private ComboBox cbExcise;
        private TextBox txtExcisePer;
        private TextBox txtExcise;
        private Label lblTax;
        private ComboBox cbTax;
        private TextBox txtTaxPer;
        private TextBox txtTax;
        private Label lblFreight;
        private ComboBox cbFreight;
        private TextBox txtFreight;
        private Label lblOther;
        private ComboBox cbOther;
        private TextBox txtOther;
        private Label lblMisc;
        private ComboBox cbMisc;
        private TextBox txtMisc;
        private Label lblRound;
        private TextBox txtRound;
        private Label lblGrand;
        private TextBox txtGrand;
        private Panel pnlLedger;
        private DataGridView dgvPartyDetails;
        private Label lblLedgAddress;
        private Label lblLedgMobile;
        private Label lblLedgTin;
        private DataGridView dgvList;
        private Panel panelPrint;
        private Label lblPrintFormat;
        private ComboBox cbPrintFormat;
        private Button btnClosePnlPrint;
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
