/*
 * Builds a set of product rates that share one date range and stores it in mDateWiseRate under a
 * single DWR code. Products load into dtProducts and cbProduct, with rows and items in the same
 * order. Choosing a product fills the unit, rate, cost, MRP and margin boxes, and ADD appends a
 * row to dgv1 or overwrites the row being edited. SAVE writes a new set. LIST shows the saved sets
 * in dgvList, and double-clicking one loads it back into dgv1 and sets StatusCheck, which moves
 * the form from save mode to modify mode. MODIFY replaces the stored rows inside a transaction,
 * and DELETE removes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;

namespace DRATAVIO
{
    /// <summary>
    /// Serves as the form behind the ICommon calls RefreshForm, SAVE, MODIFY, DELETE, CLOSE, LIST,
    /// SHOW and PRINT, which ProcessCmdKey also reaches through keyboard shortcuts.
    /// </summary>
    public class frmDateWiseRate : Form, ICommon
    {
        
        #region SPECIFIC
        private IContainer components = null;
        /// <summary>
        /// False in save mode and true once a stored set has been loaded from dgvList. SAVE runs
        /// only when it is false, and MODIFY and DELETE only when it is true. RefreshForm clears
        /// it.
        /// </summary>
        bool StatusCheck = false;        
        /// <summary>
        /// Product code of the product last chosen in cbProduct, taken from the PrdCode column of
        /// dtProducts. ADD copies it into hidden column 10, and that column is the value saved as
        /// the row's product code.
        /// </summary>
        string CodePrd = "";        
        /// <summary>
        /// Static, so it is shared by every instance of the form. btnADD_Click recomputes it from
        /// dgv1.Rows.Count before each use, so a value left over from earlier never matters.
        /// </summary>
        static int newRow = 0;
        /// <summary>
        /// Row being edited after a double-click in dgv1. It is used only while rowEditing is true.
        /// </summary>
        int editedRow = 0;
        /// <summary>
        /// True between a double-click on a dgv1 row and the next ADD. ADD then overwrites row
        /// editedRow instead of appending a new row.
        /// </summary>
        bool rowEditing = false;
        /// <summary>
        /// Shared buffer for query text that each database method overwrites before running its own
        /// statement.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// Transaction that InsUpDeleCall commands join while a rate set is being replaced.
        /// </summary>
        OleDbTransaction trans = null;
        /// <summary>
        /// Product rows in the same order as the items of cbProduct, so cbProduct.SelectedIndex can
        /// index it directly. fillProduct replaces it on every refresh.
        /// </summary>
        DataTable dtProducts = null;
        #endregion

        #region CONTROLS
        private System.Windows.Forms.Label lblPlus;
        private System.Windows.Forms.TextBox txtSchemeFree;
        private System.Windows.Forms.TextBox txtSchemeQty;
        private System.Windows.Forms.Label lblDeal;
        private System.Windows.Forms.Button btnADD;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.TextBox txtDisc;
        private System.Windows.Forms.Label lblDisc;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label lblMRP;
        private System.Windows.Forms.TextBox txtCost;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.TextBox txtMinMarginPer;
        private System.Windows.Forms.Label lblMinMarginPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Items;
        private System.Windows.Forms.DataGridViewTextBoxColumn UOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pack;
        private System.Windows.Forms.DataGridViewTextBoxColumn From;
        private System.Windows.Forms.DataGridViewTextBoxColumn To;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fre;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeProd;
        #endregion
        
        #region CONSTRUCTOR
        public frmDateWiseRate()
        {
            InitializeComponent();
        }
        #endregion

        #region DESIGNER
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and fixes the dgv1 column order the code indexes by number: 0 Sr,
        /// 1 product, 2 unit, 3 pack size (hidden), 4 from, 5 to, 6 rate, 7 disc%, 8 deal qty, 9
        /// free, 10 product code (hidden). Moving a column here changes what every Cells[n] below
        /// reads and writes.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.lblPlus = new Label();
            this.txtSchemeFree = new TextBox();
            this.txtSchemeQty = new TextBox();
            this.lblDeal = new Label();
            this.btnADD = new Button();
            this.txtRate = new TextBox();
            this.lblRate = new Label();
            this.cbProduct = new ComboBox();
            this.lblProduct = new Label();
            this.lblTo = new Label();
            this.lblFrom = new Label();
            this.dtpTo = new DateTimePicker();
            this.txtDisc = new TextBox();
            this.lblDisc = new Label();
            this.lblHeader = new Label();
            this.panel1 = new Panel();
            this.dgvList = new DataGridView();
            this.txtMRP = new TextBox();
            this.lblMRP = new Label();
            this.txtCost = new TextBox();
            this.lblCost = new Label();
            this.txtMinMarginPer = new TextBox();
            this.lblMinMarginPer = new Label();
            this.txtCode = new TextBox();
            this.dtpFrom = new DateTimePicker();
            this.txtUnit = new TextBox();
            this.dgv1 = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.Items = new DataGridViewTextBoxColumn();
            this.UOM = new DataGridViewTextBoxColumn();
            this.Pack = new DataGridViewTextBoxColumn();
            this.From = new DataGridViewTextBoxColumn();
            this.To = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.Quantity = new DataGridViewTextBoxColumn();
            this.Fre = new DataGridViewTextBoxColumn();
            this.CodeProd = new DataGridViewTextBoxColumn();
            this.btnDel = new Button();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvList)).BeginInit();
            ((ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPlus
            // 
            this.lblPlus.AutoSize = true;
            this.lblPlus.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlus.ForeColor = Color.Black;
            this.lblPlus.Location = new Point(871, 39);
            this.lblPlus.Name = "lblPlus";
            this.lblPlus.Size = new Size(19, 16);
            this.lblPlus.TabIndex = 374;
            this.lblPlus.Text = "+";
            // 
            // txtSchemeFree
            // 
            this.txtSchemeFree.BorderStyle = BorderStyle.FixedSingle;
            this.txtSchemeFree.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeFree.ForeColor = Color.Black;
            this.txtSchemeFree.Location = new Point(891, 35);
            this.txtSchemeFree.MaxLength = 3;
            this.txtSchemeFree.Name = "txtSchemeFree";
            this.txtSchemeFree.Size = new Size(39, 23);
            this.txtSchemeFree.TabIndex = 7;
            this.txtSchemeFree.TextAlign = HorizontalAlignment.Right;
            this.txtSchemeFree.KeyPress += new KeyPressEventHandler(this.txtSchemeFree_KeyPress);
            // 
            // txtSchemeQty
            // 
            this.txtSchemeQty.BorderStyle = BorderStyle.FixedSingle;
            this.txtSchemeQty.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeQty.ForeColor = Color.Black;
            this.txtSchemeQty.Location = new Point(830, 36);
            this.txtSchemeQty.MaxLength = 3;
            this.txtSchemeQty.Name = "txtSchemeQty";
            this.txtSchemeQty.Size = new Size(39, 23);
            this.txtSchemeQty.TabIndex = 6;
            this.txtSchemeQty.TextAlign = HorizontalAlignment.Right;
            this.txtSchemeQty.KeyPress += new KeyPressEventHandler(this.txtSchemeQty_KeyPress);
            // 
            // lblDeal
            // 
            this.lblDeal.AutoSize = true;
            this.lblDeal.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDeal.ForeColor = Color.Black;
            this.lblDeal.Location = new Point(793, 38);
            this.lblDeal.Name = "lblDeal";
            this.lblDeal.Size = new Size(36, 16);
            this.lblDeal.TabIndex = 372;
            this.lblDeal.Text = "Deal";
            // 
            // btnADD
            // 
            this.btnADD.BackColor = Color.FromArgb(68, 18, 34);
            this.btnADD.Font = new Font("Book Antiqua", 9.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.ForeColor = Color.White;
            this.btnADD.Location = new Point(932, 33);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new Size(51, 27);
            this.btnADD.TabIndex = 8;
            this.btnADD.Text = "ADD";
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new EventHandler(this.btnADD_Click);
            // 
            // txtRate
            // 
            this.txtRate.BorderStyle = BorderStyle.FixedSingle;
            this.txtRate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.ForeColor = Color.Black;
            this.txtRate.Location = new Point(621, 35);
            this.txtRate.MaxLength = 10;
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new Size(65, 23);
            this.txtRate.TabIndex = 4;
            this.txtRate.TextAlign = HorizontalAlignment.Right;
            this.txtRate.KeyPress += new KeyPressEventHandler(this.txtRate_KeyPress);
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRate.ForeColor = Color.Black;
            this.lblRate.Location = new Point(579, 38);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new Size(38, 16);
            this.lblRate.TabIndex = 368;
            this.lblRate.Text = "Rate";
            // 
            // cbProduct
            // 
            this.cbProduct.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbProduct.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProduct.FlatStyle = FlatStyle.Flat;
            this.cbProduct.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbProduct.ForeColor = Color.FromArgb(126, 53, 101);
            this.cbProduct.FormattingEnabled = true;
            this.cbProduct.Location = new Point(60, 36);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new Size(425, 22);
            this.cbProduct.TabIndex = 3;
            this.cbProduct.SelectedIndexChanged += new EventHandler(this.cbProduct_SelectedIndexChanged);
            this.cbProduct.KeyPress += new KeyPressEventHandler(this.cbProduct_KeyPress);
            this.cbProduct.Layout += new LayoutEventHandler(this.cbProduct_Layout);
            this.cbProduct.Leave += new EventHandler(this.cbProduct_Leave);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.ForeColor = Color.Black;
            this.lblProduct.Location = new Point(0, 36);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(59, 16);
            this.lblProduct.TabIndex = 367;
            this.lblProduct.Text = "Product";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.ForeColor = Color.Black;
            this.lblTo.Location = new Point(184, 9);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(24, 16);
            this.lblTo.TabIndex = 384;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.ForeColor = Color.Black;
            this.lblFrom.Location = new Point(1, 7);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(40, 16);
            this.lblFrom.TabIndex = 383;
            this.lblFrom.Text = "From";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(215, 6);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(104, 22);
            this.dtpTo.TabIndex = 2;
            this.dtpTo.KeyPress += new KeyPressEventHandler(this.dtpTo_KeyPress);
            // 
            // txtDisc
            // 
            this.txtDisc.BorderStyle = BorderStyle.FixedSingle;
            this.txtDisc.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDisc.ForeColor = Color.Black;
            this.txtDisc.Location = new Point(742, 36);
            this.txtDisc.MaxLength = 5;
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new Size(52, 23);
            this.txtDisc.TabIndex = 5;
            this.txtDisc.TextAlign = HorizontalAlignment.Right;
            this.txtDisc.KeyPress += new KeyPressEventHandler(this.txtDisc_KeyPress);
            // 
            // lblDisc
            // 
            this.lblDisc.AutoSize = true;
            this.lblDisc.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDisc.ForeColor = Color.Black;
            this.lblDisc.Location = new Point(689, 38);
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Size = new Size(53, 16);
            this.lblDisc.TabIndex = 385;
            this.lblDisc.Text = "Disc.%";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = Color.FromArgb(68, 18, 34);
            this.lblHeader.Font = new Font("Book Antiqua", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = Color.White;
            this.lblHeader.Location = new Point(431, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(161, 21);
            this.lblHeader.TabIndex = 525;
            this.lblHeader.Text = "DATE WISE RATES";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(192, 192, 255);
            this.panel1.Controls.Add(this.dgvList);
            this.panel1.Controls.Add(this.txtMRP);
            this.panel1.Controls.Add(this.lblMRP);
            this.panel1.Controls.Add(this.txtCost);
            this.panel1.Controls.Add(this.lblCost);
            this.panel1.Controls.Add(this.txtMinMarginPer);
            this.panel1.Controls.Add(this.lblMinMarginPer);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.cbProduct);
            this.panel1.Controls.Add(this.btnADD);
            this.panel1.Controls.Add(this.txtSchemeFree);
            this.panel1.Controls.Add(this.txtSchemeQty);
            this.panel1.Controls.Add(this.txtDisc);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.dtpFrom);
            this.panel1.Controls.Add(this.txtUnit);
            this.panel1.Controls.Add(this.dgv1);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Controls.Add(this.lblDisc);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.dtpTo);
            this.panel1.Controls.Add(this.lblPlus);
            this.panel1.Controls.Add(this.lblDeal);
            this.panel1.Controls.Add(this.lblRate);
            this.panel1.Controls.Add(this.lblProduct);
            this.panel1.Location = new Point(9, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1037, 534);
            this.panel1.TabIndex = 526;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(0, 0, 64);
            this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle2.Font = new Font("Book Antiqua", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.ColumnHeadersHeight = 25;
            this.dgvList.Location = new Point(1, 0);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersWidth = 10;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.ForeColor = Color.Blue;
            dataGridViewCellStyle3.SelectionBackColor = Color.Blue;
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            this.dgvList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new Size(15, 23);
            this.dgvList.TabIndex = 603;
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // txtMRP
            // 
            this.txtMRP.BorderStyle = BorderStyle.FixedSingle;
            this.txtMRP.Enabled = false;
            this.txtMRP.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtMRP.ForeColor = Color.Blue;
            this.txtMRP.Location = new Point(885, 8);
            this.txtMRP.MaxLength = 10;
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.RightToLeft = RightToLeft.Yes;
            this.txtMRP.Size = new Size(98, 23);
            this.txtMRP.TabIndex = 608;
            // 
            // lblMRP
            // 
            this.lblMRP.AutoSize = true;
            this.lblMRP.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMRP.ForeColor = Color.Black;
            this.lblMRP.Location = new Point(829, 10);
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Size = new Size(48, 16);
            this.lblMRP.TabIndex = 609;
            this.lblMRP.Text = "M.R.P.";
            // 
            // txtCost
            // 
            this.txtCost.BorderStyle = BorderStyle.FixedSingle;
            this.txtCost.Enabled = false;
            this.txtCost.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCost.ForeColor = Color.Blue;
            this.txtCost.Location = new Point(737, 7);
            this.txtCost.MaxLength = 10;
            this.txtCost.Name = "txtCost";
            this.txtCost.RightToLeft = RightToLeft.Yes;
            this.txtCost.Size = new Size(86, 23);
            this.txtCost.TabIndex = 606;
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCost.ForeColor = Color.Black;
            this.lblCost.Location = new Point(689, 10);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new Size(38, 16);
            this.lblCost.TabIndex = 607;
            this.lblCost.Text = "Cost";
            // 
            // txtMinMarginPer
            // 
            this.txtMinMarginPer.BorderStyle = BorderStyle.FixedSingle;
            this.txtMinMarginPer.Enabled = false;
            this.txtMinMarginPer.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtMinMarginPer.ForeColor = Color.Blue;
            this.txtMinMarginPer.Location = new Point(621, 6);
            this.txtMinMarginPer.MaxLength = 10;
            this.txtMinMarginPer.Name = "txtMinMarginPer";
            this.txtMinMarginPer.RightToLeft = RightToLeft.Yes;
            this.txtMinMarginPer.Size = new Size(65, 23);
            this.txtMinMarginPer.TabIndex = 604;
            // 
            // lblMinMarginPer
            // 
            this.lblMinMarginPer.AutoSize = true;
            this.lblMinMarginPer.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMinMarginPer.ForeColor = Color.Black;
            this.lblMinMarginPer.Location = new Point(549, 9);
            this.lblMinMarginPer.Name = "lblMinMarginPer";
            this.lblMinMarginPer.Size = new Size(69, 16);
            this.lblMinMarginPer.TabIndex = 605;
            this.lblMinMarginPer.Text = "Margin %";
            // 
            // txtCode
            // 
            this.txtCode.BorderStyle = BorderStyle.FixedSingle;
            this.txtCode.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new Point(387, 3);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new Size(107, 23);
            this.txtCode.TabIndex = 391;
            this.txtCode.Visible = false;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = DateTimePickerFormat.Short;
            this.dtpFrom.Location = new Point(60, 6);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(104, 22);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.KeyPress += new KeyPressEventHandler(this.dtpFrom_KeyPress);
            // 
            // txtUnit
            // 
            this.txtUnit.BackColor = SystemColors.Window;
            this.txtUnit.BorderStyle = BorderStyle.FixedSingle;
            this.txtUnit.Enabled = false;
            this.txtUnit.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUnit.Location = new Point(486, 36);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new Size(88, 23);
            this.txtUnit.TabIndex = 387;
            // 
            // dgv1
            // 
            this.dgv1.BackgroundColor = Color.White;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle4.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.White;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(49, 41, 192);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.ColumnHeadersHeight = 25;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Items,
            this.UOM,
            this.Pack,
            this.From,
            this.To,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.Quantity,
            this.Fre,
            this.CodeProd});
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = Color.White;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(109, 98, 210);
            dataGridViewCellStyle5.SelectionForeColor = Color.White;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgv1.GridColor = Color.Blue;
            this.dgv1.Location = new Point(3, 65);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.White;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = Color.FromArgb(109, 98, 210);
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(109, 98, 210);
            dataGridViewCellStyle6.SelectionForeColor = Color.White;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv1.RowHeadersWidth = 4;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle7.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = Color.Blue;
            dataGridViewCellStyle7.SelectionBackColor = Color.White;
            dataGridViewCellStyle7.SelectionForeColor = Color.Blue;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv1.Size = new Size(1031, 466);
            this.dgv1.TabIndex = 11;
            this.dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Sr";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 30;
            // 
            // Items
            // 
            this.Items.HeaderText = "Product Description";
            this.Items.Name = "Items";
            this.Items.ReadOnly = true;
            this.Items.Width = 415;
            // 
            // UOM
            // 
            this.UOM.HeaderText = "Unit";
            this.UOM.Name = "UOM";
            this.UOM.ReadOnly = true;
            this.UOM.Width = 65;
            // 
            // Pack
            // 
            this.Pack.HeaderText = "Pack Size";
            this.Pack.Name = "Pack";
            this.Pack.ReadOnly = true;
            this.Pack.Visible = false;
            this.Pack.Width = 80;
            // 
            // From
            // 
            this.From.HeaderText = "From";
            this.From.Name = "From";
            this.From.ReadOnly = true;
            this.From.Width = 90;
            // 
            // To
            // 
            this.To.HeaderText = "To";
            this.To.Name = "To";
            this.To.ReadOnly = true;
            this.To.Width = 90;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn2.HeaderText = "Rate";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 90;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn3.HeaderText = "Disc%";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // Quantity
            // 
            this.Quantity.HeaderText = "Qty.  +";
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            this.Quantity.Width = 80;
            // 
            // Fre
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            this.Fre.DefaultCellStyle = dataGridViewCellStyle10;
            this.Fre.HeaderText = "Free";
            this.Fre.Name = "Fre";
            this.Fre.ReadOnly = true;
            this.Fre.Width = 80;
            // 
            // CodeProd
            // 
            this.CodeProd.HeaderText = "Prod Code";
            this.CodeProd.Name = "CodeProd";
            this.CodeProd.ReadOnly = true;
            this.CodeProd.Visible = false;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = Color.FromArgb(68, 18, 34);
            this.btnDel.Font = new Font("Book Antiqua", 9.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.btnDel.ForeColor = Color.White;
            this.btnDel.Location = new Point(984, 33);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(50, 27);
            this.btnDel.TabIndex = 9;
            this.btnDel.Text = "DEL";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // frmDateWiseRate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(68, 18, 34);
            this.ClientSize = new Size(1058, 570);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmDateWiseRate";
            this.Text = "Date Wise Rate";
            this.Load += new EventHandler(this.frmDateWiseRate_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.dgvList)).EndInit();
            ((ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region GENERAL
            
        /// <summary>
        /// F5 refreshes the form, and Ctrl with S, M, D, X, L, H or P runs the matching ICommon
        /// member. The key is not marked as handled here: the base result is returned either way.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5) { RefreshForm(); }
            else if (keyData == (Keys.S | Keys.Control)) { SAVE(); }
            else if (keyData == (Keys.M | Keys.Control)) { MODIFY(); }
            else if (keyData == (Keys.D | Keys.Control)) { DELETE(); }
            else if (keyData == (Keys.X | Keys.Control)) { CLOSE(); }
            else if (keyData == (Keys.L | Keys.Control)) { LIST(); }
            else if (keyData == (Keys.H | Keys.Control)) { SHOW(); }
            else if (keyData == (Keys.P | Keys.Control)) { PRINT(); }
            return base.ProcessCmdKey(ref msg, keyData);            
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Places the form at a fixed position and starts it in save mode with a fresh code.
        /// </summary>
        private void frmDateWiseRate_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;            
            RefreshForm();
        }
        #endregion

        #region COMMON
        /// <summary>
        /// Runs one insert, update or delete on the shared connection. It joins trans while MODIFY
        /// holds a transaction, and runs on its own when trans is null.
        /// </summary>
        void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            // OLE DB placeholders are positional, so the values must come in the same order as the
            // ? marks in SQL1. A null value is sent as DBNull.
            foreach (object value in values) cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a parameterised select and returns its first result table. Parameters bind by
        /// position, as in InsUpDeleCall.
        /// </summary>
        DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values) cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            OleDbDataAdapter adap = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adap.Fill(ds);
            DataTable dt = new DataTable();
            // The adapter names its first table "Table". Looking it up as "table" still finds it,
            // because a DataTableCollection name lookup ignores case when only one table matches.
            dt = ds.Tables["table"];
            return dt;
        }
        #endregion

        #region SPECIFIC
            /// <summary>
            /// Loads products with their unit into dtProducts and cbProduct. When
            /// GeneralClass.JointMastersReqrd is the exact string "False", every product is loaded;
            /// any other value filters by GeneralClass.CompID.
            /// </summary>
            void fillProduct()
            {
                if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Product+' - '+PackSize as Product, SaleRate, Cost, MRP, PrdCode, Unit, MinMarginPer from mProduct Join mUnit on mProduct.UntCode=mUnit.UntCode Order By Product";
                else SQL = " Select Product+' - '+PackSize as Product, SaleRate, Cost, MRP, PrdCode, Unit, MinMarginPer from mProduct Join mUnit on mProduct.UntCode=mUnit.UntCode Where mProduct.CompId=? Order By Product";
                if (GeneralClass.JointMastersReqrd == "False") dtProducts = SelectionQuery(SQL);
                else dtProducts = SelectionQuery(SQL, GeneralClass.CompID);
                // Clearing the items before refilling keeps each item index equal to its row index
                // in dtProducts.
                cbProduct.Items.Clear();
                for (int i = 0; (i < dtProducts.Rows.Count); i++)
                {
                    // Column 0 is the combined text "Product - PackSize". That text also goes into
                    // grid column 1 and is what the duplicate check in ValidInAdd compares.
                    cbProduct.Items.Add(dtProducts.Rows[i].ItemArray.GetValue(0).ToString());                    
                }   
            }
        #endregion
        #region ICommon Members

        /// <summary>
        /// Returns the form to save mode. It empties the grid, reloads products, resets the inputs
        /// and unlocks the date pickers, then works out the next set code.
        /// </summary>
        public void RefreshForm()
        {
            StatusCheck = false;
            rowEditing = false;
            
            dtpFrom.Value = GeneralClass.FinYrSt;        

            // The code treats the last dgv1 row as the placeholder for new rows. Removal therefore
            // starts at Count - 2 and runs backwards, so the indexes still to visit do not shift.
            if (dgv1.Rows.Count > 1)
            {
                for (int i = dgv1.Rows.Count - 2; i >= 0; i--)
                {
                    dgv1.Rows.RemoveAt(i);
                }
            }
            
            dgvList.Visible = false;
            fillProduct();

            // Keeps the value 1 only if the query returns no row at all.
            float Ser = 1;
            cbProduct.Text="";

            txtDisc.Text = "0.00";
            txtRate.Text = "0.00";
            txtSchemeFree.Text = "0";
            txtSchemeQty.Text = "0";

            dtpFrom.Enabled = true;
            dtpTo.Enabled = true;

            try
            {
                // Takes the last five characters of the highest DwrCode in the whole table, across
                // all companies, and adds one. For example, a maximum of "DWR10007" gives 10008
                // and the code "DWR10008". On an empty table MAX is NULL, which gives "DWR10001".
                SQL = " Select right(max(DwrCode),5) from mDateWiseRate";
                OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
                cmd.CommandType = CommandType.Text;
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        if (dr.IsDBNull(0)) { Ser = 10001; }
                        else { Ser = Convert.ToSingle(dr.GetValue(0).ToString()); Ser = Ser + 1; }
                    }
                }
                dr.Close();
                txtCode.Text = "DWR"+Ser.ToString();

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Inserts every grid row as a new set under txtCode. It refuses to run in modify mode,
        /// asks for confirmation, and checks the OpSave right for users other than ADMIN.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (StatusCheck == false)
                {
                    DialogResult result = MessageBox.Show("Are you sure to SAVE RATES of This Date Range ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        /* SPECIFIC */
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws when the rights table has no row, or more than one
                            // row, for this form's Name. The outer catch then shows that
                            // exception's message.
                            DataRow row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(row["OpSave"])) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        string DateFrom, DateTo;
                        // Gives year-month-day with no zero padding. Every row gets the pickers'
                        // range; the From and To text held in the grid cells is never read back
                        // here.
                        DateFrom = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
                        DateTo = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;
                        
                            // With only the placeholder row present, the product cell of row 0 is
                            // null and the warning is shown instead.
                            if (dgv1.Rows[0].Cells[1].Value != null)
                            {
                                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                                {
                                    // The ten values follow the column order of mDateWiseRate:
                                    // company, set code, serial from Sr, product code, from, to,
                                    // rate, disc, deal qty and free. Rate and the other figures
                                    // are the text typed into the boxes.
                                    SQL = " Insert into mDateWiseRate values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                                    InsUpDeleCall(SQL, GeneralClass.CompID, txtCode.Text, dgv1.Rows[i].Cells[0].Value, dgv1.Rows[i].Cells[10].Value.ToString().Trim(), DateFrom, DateTo, dgv1.Rows[i].Cells[6].Value, dgv1.Rows[i].Cells[7].Value, dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value);
                                }
                                MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                RefreshForm();
                            }
                            else MessageBox.Show("No Items Selected", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                    }
                }
                else 
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces a loaded set. Inside one transaction it deletes every row with this code and
        /// company, then inserts the current grid rows, so rows removed in the grid disappear and
        /// new ones are added. It runs only in modify mode and checks OpModify for users other than
        /// ADMIN.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck)
                {
                    string DateFrom, DateTo;
                    DateFrom = dtpFrom.Value.Year + "-" + dtpFrom.Value.Month + "-" + dtpFrom.Value.Day;
                    DateTo = dtpTo.Value.Year + "-" + dtpTo.Value.Month + "-" + dtpTo.Value.Day;

                    DialogResult result = MessageBox.Show("Are you sure to Modify RATES of This Range ?", "Confirm Record for Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        /* SPECIFIC */
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(row["OpModify"])) throw new Exception("You Are Not Authorised To Use This Option");
                        }                        
                        // Serial cell 0 of row 0 is null when the grid has no rows, and then no
                        // database work is done.
                        if (dgv1.Rows[0].Cells[0].Value != null)
                        {
                            trans = GeneralClass.con.BeginTransaction();
                            try
                            {
                                SQL = " Delete from mDateWiseRate where DwrCode=? and CompId=? ";
                                InsUpDeleCall(SQL, txtCode.Text, GeneralClass.CompID);
                                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                                {
                                    SQL = " Insert into mDateWiseRate values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                                    InsUpDeleCall(SQL, GeneralClass.CompID, txtCode.Text, dgv1.Rows[i].Cells[0].Value, dgv1.Rows[i].Cells[10].Value.ToString().Trim(), DateFrom, DateTo, dgv1.Rows[i].Cells[6].Value, dgv1.Rows[i].Cells[7].Value, dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value);
                                }
                                trans.Commit();
                            }
                            catch
                            {
                                // Any failed statement rolls back the delete and every insert made
                                // before it. The rethrow reaches the outer catch, which shows the
                                // message.
                                trans.Rollback();
                                throw;
                            }
                            finally
                            {
                                // Clearing trans makes later InsUpDeleCall calls, such as DELETE,
                                // run outside the finished transaction.
                                trans = null;
                            }
                        }
                        MessageBox.Show("Rates are Modified", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); RefreshForm();
                    }
                }
                else MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Removes every stored row with the loaded code for the current company in one statement.
        /// It needs modify mode, a confirmation and the OpDelete right for users other than ADMIN.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult result = MessageBox.Show("Are you sure to DELETE RATES of This Range ?", "Confirm Record for DELETION", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        /* SPECIFIC */
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(row["OpDelete"])) throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        if (dgv1.Rows[0].Cells[0].Value != null)
                        {
                            SQL = " Delete from mDateWiseRate Where DwrCode=? and CompId=? ";
                            InsUpDeleCall(SQL, txtCode.Text, GeneralClass.CompID);
                            MessageBox.Show("Rates are DELETED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); RefreshForm();
                        }
                        else MessageBox.Show("No Products Selected", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void CLOSE()
        {
            this.Close();
        }

        /// <summary>
        /// Shows the list of saved sets over the editing area. The list grows from its small
        /// designer size to cover the panel.
        /// </summary>
        public void LIST()
        {
            dgvList.Visible = true;
            fillGrid();
            dgvList.Top = 0; dgvList.Width = 1034; dgvList.Height = 534;
        }

        /// <summary>
        /// Reached by Ctrl+H. It does nothing.
        /// </summary>
        public void SHOW()
        {
            
        }

        /// <summary>
        /// Reached by Ctrl+P. It does nothing.
        /// </summary>
        public void PRINT()
        {
            
        }
        #endregion        
        
        private void cbProduct_Layout(object sender, LayoutEventArgs e)
        {
        }

        /// <summary>
        /// Once the grid holds at least one product beyond the placeholder, the date pickers lock,
        /// because every row of a set shares a single range. RefreshForm unlocks them.
        /// </summary>
        private void cbProduct_Leave(object sender, EventArgs e)
        {
            if (dgv1.Rows.Count > 1)
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the inputs before ADD. A duplicate product or an empty selection throws, and
        /// btnADD_Click catches it. A zero rate only warns and moves focus, so the row is still
        /// added.
        /// </summary>
        void ValidInAdd()
        {
            if (rowEditing == false)
            {
                // The duplicate check is skipped while editing, so a row keeps its own product
                // without matching itself. It compares display text, not product codes.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    string PrdCode = cbProduct.Text.Trim();
                    if (PrdCode.CompareTo(dgv1.Rows[i].Cells[1].Value.ToString().Trim()) == 0)
                        throw new Exception("This Product Already Added");
                }
            }
            if (cbProduct.Text.Trim() == "")
                throw new Exception("You have not selected any Product");
            // Rate text that is not numeric throws a FormatException here, and the caller shows
            // it.
            if (Convert.ToDecimal(txtRate.Text) == 0)
            {
                MessageBox.Show("Check Rate", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtRate.Focus();
            }
        }

        private void btnADD_Click(object sender, EventArgs e)
        {            
            try
            {
                ValidInAdd();

                // The index the new row receives, just before the placeholder. For example, with
                // two products listed, Count is 3, so the row goes at index 2 and its Sr is "3".
                newRow = dgv1.Rows.Count - 1;
                String DateFrom, DateTo;
                // Day/month/year text is used only for display in the grid. SAVE and MODIFY take
                // the dates from the pickers.
                DateFrom = dtpFrom.Value.Day + "/" + dtpFrom.Value.Month + "/" + dtpFrom.Value.Year;
                DateTo = dtpTo.Value.Day + "/" + dtpTo.Value.Month + "/" + dtpTo.Value.Year;

                if (rowEditing == false)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[newRow].Cells[0].Value = (newRow+1).ToString();
                    dgv1.Rows[newRow].Cells[1].Value = cbProduct.Text;
                    dgv1.Rows[newRow].Cells[2].Value = txtUnit.Text;                    
                    dgv1.Rows[newRow].Cells[4].Value = DateFrom;
                    dgv1.Rows[newRow].Cells[5].Value = DateTo;
                    dgv1.Rows[newRow].Cells[6].Value = txtRate.Text;
                    dgv1.Rows[newRow].Cells[7].Value = txtDisc.Text;
                    
                    dgv1.Rows[newRow].Cells[8].Value = txtSchemeQty.Text;
                    dgv1.Rows[newRow].Cells[9].Value = txtSchemeFree.Text;
                    dgv1.Rows[newRow].Cells[10].Value = CodePrd;
                    newRow++;
                }
                else
                {
                    // Editing leaves Sr in cell 0 unchanged, so the row keeps its serial.
                    dgv1.Rows[editedRow].Cells[1].Value = cbProduct.Text;
                    dgv1.Rows[editedRow].Cells[2].Value = txtUnit.Text;
                    dgv1.Rows[editedRow].Cells[4].Value = DateFrom;
                    dgv1.Rows[editedRow].Cells[5].Value = DateTo;
                    dgv1.Rows[editedRow].Cells[6].Value = txtRate.Text;                    
                    dgv1.Rows[editedRow].Cells[7].Value = txtDisc.Text;
                    dgv1.Rows[editedRow].Cells[8].Value = txtSchemeQty.Text;
                    dgv1.Rows[editedRow].Cells[9].Value = txtSchemeFree.Text;
                    dgv1.Rows[editedRow].Cells[10].Value = CodePrd;
                    
                    rowEditing = false;
                }

                // Resets the figures for the next entry but leaves the product and CodePrd as they
                // were.
                txtDisc.Text = "0.00";
                txtRate.Text = "0.00";
                txtSchemeFree.Text = "0";
                txtSchemeQty.Text = "0";
                cbProduct.Focus();
            }
            catch (Exception exc)
            { MessageBox.Show(exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }        

        /// <summary>
        /// Removes the selected product row and ends any edit, since editedRow may now point at a
        /// shifted row. Rows are then renumbered from 1 so the serials that SAVE and MODIFY write
        /// stay consecutive.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgv1.CurrentRow == null || dgv1.CurrentRow.IsNewRow) return;
            dgv1.Rows.Remove(dgv1.CurrentRow);
            rowEditing = false;
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                dgv1.Rows[i].Cells[0].Value = (i + 1);
            }            
        }

        /// <summary>
        /// Copies a grid row back into the inputs and switches ADD to overwrite that row. The dates
        /// are not copied back, so ADD stamps the row with whatever range the pickers show.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgv1.Rows[e.RowIndex].IsNewRow) return;
            // The product is set before the rate. If setting the text changes the combo selection,
            // SelectedIndexChanged loads the product's SaleRate, and the next line then replaces
            // it with the row's own rate.
            cbProduct.Text = dgv1.Rows[e.RowIndex].Cells[1].Value.ToString();
            txtRate.Text = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
            txtDisc.Text = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
            txtSchemeQty.Text = dgv1.Rows[e.RowIndex].Cells[8].Value.ToString();
            txtSchemeFree.Text = dgv1.Rows[e.RowIndex].Cells[9].Value.ToString();
            rowEditing = true;
            editedRow = dgv1.CurrentRow.Index;
            txtRate.Focus();
        }

        /// <summary>
        /// Looks up the chosen product by position in dtProducts and fills the unit and price boxes
        /// from it. The sale rate becomes the default rate.
        /// </summary>
        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbProduct.SelectedIndex >= 0 && cbProduct.Text.Trim() != "")
            {
                int Prdindex = cbProduct.SelectedIndex;
                CodePrd = dtProducts.Rows[Prdindex][4].ToString();
                try
                {
                    // Single throws when two rows share this PrdCode, and the catch shows the
                    // message.
                    DataRow row = dtProducts.AsEnumerable().Single(r => r["PrdCode"].ToString() == CodePrd);
                    txtUnit.Text = row["Unit"].ToString();
                    txtRate.Text = row["SaleRate"].ToString();
                    txtCost.Text = row["Cost"].ToString();
                    txtMRP.Text = row["MRP"].ToString();
                    txtMinMarginPer.Text = row["MinMarginPer"].ToString();
                }
                catch (Exception exc) { MessageBox.Show(exc.Message); }
            }
        }

        /// <summary>
        /// Rebuilds dgvList with one row per saved set, grouped by code and date range for the
        /// current company, newest code first. MAX(DwrSerial) is shown as the product count,
        /// because serials run from 1 within a set.
        /// </summary>
        private void fillGrid()
        {
            SQL = " Select DwrCode,DwrFromDate,DwrToDate,MAX(DwrSerial) from mDateWiseRate Where CompId=? group by DwrCode,  DwrFromDate,DwrToDate order by DwrCode desc ";
            DataTable dt = SelectionQuery(SQL, GeneralClass.CompID);
            dgvList.Columns.Clear();
            dgvList.Columns.Add("Sr.", "Sr.");
            dgvList.Columns.Add("DwrCode", "DwrCode");
            dgvList.Columns.Add("From", "From Date");
            dgvList.Columns.Add("To", "To Date");
            dgvList.Columns.Add("Total", "Total(Products)");
            dgvList.Columns[0].Width = 100;dgvList.Columns[1].Width = 250;dgvList.Columns[2].Width = 250;
            dgvList.Columns[3].Width = 250;dgvList.Columns[4].Width = 350;
            dgvList.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgvList.Rows.Add();
                dgvList.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgvList.Rows[i].Cells[1].Value = dt.Rows[i][0].ToString();
                DateTime dtFrom = Convert.ToDateTime(dt.Rows[i][1]);
                // The list dates are written as day/month/year without padding, which is the
                // "d/M/yyyy" pattern dgvList_CellDoubleClick parses.
                dgvList.Rows[i].Cells[2].Value = dtFrom.Day + "/" + dtFrom.Month + "/" + dtFrom.Year;
                DateTime dtTo = Convert.ToDateTime(dt.Rows[i][2]);
                dgvList.Rows[i].Cells[3].Value = dtTo.Day + "/" + dtTo.Month + "/" + dtTo.Year;
                dgvList.Rows[i].Cells[4].Value = dt.Rows[i][3].ToString();
            }
            // The code column is hidden but still read through SelectedCells[1] when a set is
            // opened.
            dgvList.Columns[1].Visible = false;            
        }

        /// <summary>
        /// Appends the rows of the set chosen in dgvList to dgv1, starting at index 0. It first
        /// clears dgv1 down to its placeholder row.
        /// </summary>
        private void fillModifiedGrid()
        {
            try
            {
                // Joins V_ProMas to get the product text and unit, and orders by DwrSerial so rows
                // come back in their saved Sr order.
                SQL = " Select DwrSerial, Product+' - '+PackSize as Product, Unit, PackSize, DwrFromDate, DwrToDate, DwrRate, DwrDisc, DwrDealQty, DwrDealFree, DwrPrdCode from mDateWiseRate  Join V_ProMas on mDateWiseRate.DwrPrdCode = V_ProMas.PrdCode Where DwrCode = ? and  mDateWiseRate.CompId=? Order By DwrSerial ";
                DataTable dt = SelectionQuery(SQL, dgvList.SelectedCells[1].Value.ToString(), GeneralClass.CompID);
                for (int i = dgv1.Rows.Count - 2; i >= 0; i--)
                {
                    dgv1.Rows.RemoveAt(i);
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    // Keeps the stored serial in Sr, so a MODIFY that makes no changes writes back
                    // the same serials.
                    dgv1.Rows[i].Cells[0].Value = dt.Rows[i][0];
                    dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();                    
                    dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3].ToString();
                    DateTime dtFrom = Convert.ToDateTime(dt.Rows[i][4]);
                    dgv1.Rows[i].Cells[4].Value = dtFrom.Day + "/" + dtFrom.Month + "/" + dtFrom.Year;
                    DateTime dtTo = Convert.ToDateTime(dt.Rows[i][5]);
                    dgv1.Rows[i].Cells[5].Value = dtTo.Day + "/" + dtTo.Month + "/" + dtTo.Year;
                    dgv1.Rows[i].Cells[6].Value = dt.Rows[i][6];
                    dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7];
                    dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];
                    dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10];                    
                }
            }
            catch(Exception exc){ MessageBox.Show(exc.Message); }
        }

        /// <summary>
        /// Opens the chosen set for editing. It loads its rows, makes txtCode the target of MODIFY
        /// and DELETE, sets and locks the pickers to the set's range, hides the list and enters
        /// modify mode.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            fillModifiedGrid();
            txtCode.Text = dgvList.SelectedCells[1].Value.ToString();
            // The list dates are text in day/month/year form. They are parsed back in that
            // same form.
            DateTime dtFrom = DateTime.ParseExact(dgvList.SelectedCells[2].Value.ToString(), "d/M/yyyy", CultureInfo.InvariantCulture);
            dtpFrom.Value=dtFrom;
            DateTime dtTo = DateTime.ParseExact(dgvList.SelectedCells[3].Value.ToString(), "d/M/yyyy", CultureInfo.InvariantCulture);
            dtpTo.Value = dtTo;
            dtpFrom.Enabled = false;
            dtpTo.Enabled = false;
            dgvList.Visible = false;
            StatusCheck = true;
        }

        /// <summary>
        /// Enter moves along the entry order: from date, to date, product, rate, disc, deal qty,
        /// free, then ADD. The handlers below continue that chain.
        /// </summary>
        private void dtpFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dtpTo.Focus();
            }
        }

        private void dtpTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbProduct.Focus();
            }
        }
        private void cbProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRate.Focus();
            }
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtDisc.Focus();
            }
        }

        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtSchemeQty.Focus();
            }
        }

        private void txtSchemeQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtSchemeFree.Focus();
            }
        }

        private void txtSchemeFree_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Ends the Enter chain on ADD, so the next Enter press clicks it.
                btnADD.Focus();
            }
        }
    }
}
