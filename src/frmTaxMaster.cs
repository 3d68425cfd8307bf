/*
 * Maintains the mTax table through a Windows form: a new tax record is keyed in and saved, or a
 * grid row is double-clicked to load it for modify or delete. RefreshForm resets every input,
 * refills the tax-head combos from the ledger group tree under "Duties & Taxes", computes the next
 * TAX code and reloads the grid; it runs on load and after each successful save, modify or delete.
 * The StatusCheck flag carries the mode from the grid handler to SAVE, MODIFY and DELETE, which
 * each confirm, check the user's rights, validate and then write through positional OleDb
 * parameters. Ledger names shown in the combos become ledger codes on write and names again on
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;


namespace DRATAVIO
{
    /// <summary>
    /// A data-entry form whose public SAVE, MODIFY, DELETE, CLOSE, LIST, SHOW, PRINT and
    /// RefreshForm methods are reached both from ProcessCmdKey shortcuts and from other callers
    /// holding the form.
    /// </summary>
    public class frmTaxMaster : Form, ICommon
    {
        #region Standard Declarations
        private Label lblTax;
        private ComboBox cbTax;
        private ComboBox cbAmount;
        private ComboBox cbTaxType;
        private Label lblTaxType;
        private TextBox txtTaxPer;
        private Label lblTaxPer;
        private TextBox txtTaxName;
        private DataGridView dataGridView1;
        private TextBox txtCode;
        private TextBox txtAgainstForm;
        private Label lblAgainstForm;
        private Label lblAmount;
        private Label lblTaxName;
        private Label lblForList;
        private TextBox txtIGSTper;
        private Label lblIgstPer;
        private TextBox txtCGSTper;
        private Label lblCgstPer;
        private TextBox txtSGSTper;
        private Label lblSgstPer;
        private Label lblCgstTax;
        private ComboBox cbCgstTax;
        private ComboBox cbCgstAmount;
        private Label lblCgstAmt;
        private Label lblIgstTax;
        private ComboBox cbIgstTax;
        private ComboBox cbIgstAmount;
        private Label lblIgstAmount;
        private TextBox txtCessPer;
        private Label label1;
        private Label label2;
        private ComboBox cbCess;
        private IContainer components = null;
        /// <summary>
        /// False while a new record is being entered, so only SAVE proceeds; set to true by
        /// dataGridView1_CellDoubleClick once a row is loaded, so only MODIFY and DELETE proceed.
        /// RefreshForm sets it back to false.
        /// </summary>
        private Boolean StatusCheck = false;
        /// <summary>
        /// Group codes gathered by fillTaxLedger and add_extra; index 0 is the starting group and
        /// later slots hold its subgroups in depth-first order.
        /// </summary>
        private string[] arr;
        /// <summary>
        /// Filled in step with arr at the same index k, holding the group name for each collected
        /// subgroup code; slot 0 is left untouched.
        /// </summary>
        private string[] groupname = new string[500] ;
        /// <summary>
        /// Next free slot in arr and groupname; reset to 0 at the start of each fillTaxLedger call
        /// and advanced by both it and add_extra.
        /// </summary>
        private int k = 0;
        /// <summary>
        /// Shared query text reused by most methods; each method assigns it before use, so its
        /// value is only meaningful within the method that just set it.
        /// </summary>
        private string SQL = String.Empty;
        public frmTaxMaster()
        {
            InitializeComponent();
        }

        // Use to Process Command key
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shortcuts are handled here rather than in KeyDown so they work whichever control has
            // focus.
            switch (keyData)
            {
                case Keys.F5: RefreshForm(); break;
                case Keys.Control | Keys.S: SAVE(); break;
                case Keys.Control | Keys.M: MODIFY(); break;
                case Keys.Control | Keys.D: DELETE(); break;
                case Keys.Control | Keys.X: CLOSE(); break;
                case Keys.Control | Keys.L: LIST(); break;
                case Keys.Control | Keys.H: SHOW(); break;
                case Keys.Control | Keys.P: PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            // Returning true marks the key as consumed so the focused control does not also
            // process it; unmatched keys fall through to the base class above.
            return true;
        }

        #endregion

        #region Disposed Methods
        
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        // Required method for Designer support
        // Do not modify the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaxMaster));
            this.lblTax = new System.Windows.Forms.Label();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.cbAmount = new System.Windows.Forms.ComboBox();
            this.cbTaxType = new System.Windows.Forms.ComboBox();
            this.lblTaxType = new System.Windows.Forms.Label();
            this.txtTaxPer = new System.Windows.Forms.TextBox();
            this.lblTaxPer = new System.Windows.Forms.Label();
            this.txtTaxName = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtAgainstForm = new System.Windows.Forms.TextBox();
            this.lblAgainstForm = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblTaxName = new System.Windows.Forms.Label();
            this.lblForList = new System.Windows.Forms.Label();
            this.txtIGSTper = new System.Windows.Forms.TextBox();
            this.lblIgstPer = new System.Windows.Forms.Label();
            this.txtCGSTper = new System.Windows.Forms.TextBox();
            this.lblCgstPer = new System.Windows.Forms.Label();
            this.txtSGSTper = new System.Windows.Forms.TextBox();
            this.lblSgstPer = new System.Windows.Forms.Label();
            this.lblCgstTax = new System.Windows.Forms.Label();
            this.cbCgstTax = new System.Windows.Forms.ComboBox();
            this.cbCgstAmount = new System.Windows.Forms.ComboBox();
            this.lblCgstAmt = new System.Windows.Forms.Label();
            this.lblIgstTax = new System.Windows.Forms.Label();
            this.cbIgstTax = new System.Windows.Forms.ComboBox();
            this.cbIgstAmount = new System.Windows.Forms.ComboBox();
            this.lblIgstAmount = new System.Windows.Forms.Label();
            this.txtCessPer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCess = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblTax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.ForeColor = System.Drawing.Color.Black;
            this.lblTax.Location = new System.Drawing.Point(9, 90);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(68, 16);
            this.lblTax.TabIndex = 19;
            this.lblTax.Text = "Tax Head";
            // 
            // cbTax
            // 
            this.cbTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTax.FormattingEnabled = true;
            this.cbTax.ItemHeight = 14;
            this.cbTax.Location = new System.Drawing.Point(106, 87);
            this.cbTax.Name = "cbTax";
            this.cbTax.Size = new System.Drawing.Size(763, 22);
            this.cbTax.TabIndex = 20;
            this.cbTax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTax_KeyDown);
            // 
            // cbAmount
            // 
            this.cbAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAmount.FormattingEnabled = true;
            this.cbAmount.ItemHeight = 14;
            this.cbAmount.Location = new System.Drawing.Point(106, 61);
            this.cbAmount.Name = "cbAmount";
            this.cbAmount.Size = new System.Drawing.Size(763, 22);
            this.cbAmount.TabIndex = 18;
            this.cbAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbAmount_KeyPress);
            // 
            // cbTaxType
            // 
            this.cbTaxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTaxType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTaxType.FormattingEnabled = true;
            this.cbTaxType.ItemHeight = 14;
            this.cbTaxType.Location = new System.Drawing.Point(106, 6);
            this.cbTaxType.Name = "cbTaxType";
            this.cbTaxType.Size = new System.Drawing.Size(156, 22);
            this.cbTaxType.TabIndex = 1;
            this.cbTaxType.SelectedIndexChanged += new System.EventHandler(this.cbTaxType_SelectedIndexChanged);
            this.cbTaxType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTaxType_KeyPress);
            this.cbTaxType.Leave += new System.EventHandler(this.cbTaxType_Leave);
            // 
            // lblTaxType
            // 
            this.lblTaxType.AutoSize = true;
            this.lblTaxType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblTaxType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxType.ForeColor = System.Drawing.Color.Black;
            this.lblTaxType.Location = new System.Drawing.Point(9, 8);
            this.lblTaxType.Name = "lblTaxType";
            this.lblTaxType.Size = new System.Drawing.Size(67, 16);
            this.lblTaxType.TabIndex = 0;
            this.lblTaxType.Text = "Tax Type";
            // 
            // txtTaxPer
            // 
            this.txtTaxPer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTaxPer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxPer.Location = new System.Drawing.Point(317, 33);
            this.txtTaxPer.MaxLength = 5;
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTaxPer.Size = new System.Drawing.Size(56, 23);
            this.txtTaxPer.TabIndex = 8;
            this.txtTaxPer.LocationChanged += new System.EventHandler(this.txtTaxPer_LocationChanged);
            this.txtTaxPer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtTaxPer.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lblTaxPer
            // 
            this.lblTaxPer.AutoSize = true;
            this.lblTaxPer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblTaxPer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxPer.ForeColor = System.Drawing.Color.Black;
            this.lblTaxPer.Location = new System.Drawing.Point(265, 35);
            this.lblTaxPer.Name = "lblTaxPer";
            this.lblTaxPer.Size = new System.Drawing.Size(48, 16);
            this.lblTaxPer.TabIndex = 7;
            this.lblTaxPer.Text = "Tax %";
            // 
            // txtTaxName
            // 
            this.txtTaxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTaxName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxName.Location = new System.Drawing.Point(106, 33);
            this.txtTaxName.MaxLength = 20;
            this.txtTaxName.Name = "txtTaxName";
            this.txtTaxName.Size = new System.Drawing.Size(156, 23);
            this.txtTaxName.TabIndex = 6;
            this.txtTaxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTaxName_KeyPress);
            this.txtTaxName.Leave += new System.EventHandler(this.txtTaxName_Leave);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Location = new System.Drawing.Point(2, 269);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 10;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.Size = new System.Drawing.Size(867, 297);
            this.dataGridView1.TabIndex = 32;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // txtCode
            // 
            this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new System.Drawing.Point(717, 6);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(149, 23);
            this.txtCode.TabIndex = 4;
            this.txtCode.Visible = false;
            // 
            // txtAgainstForm
            // 
            this.txtAgainstForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAgainstForm.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAgainstForm.Location = new System.Drawing.Point(367, 6);
            this.txtAgainstForm.MaxLength = 3;
            this.txtAgainstForm.Name = "txtAgainstForm";
            this.txtAgainstForm.Size = new System.Drawing.Size(61, 23);
            this.txtAgainstForm.TabIndex = 3;
            this.txtAgainstForm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgainstForm_KeyPress);
            // 
            // lblAgainstForm
            // 
            this.lblAgainstForm.AutoSize = true;
            this.lblAgainstForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblAgainstForm.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgainstForm.ForeColor = System.Drawing.Color.Black;
            this.lblAgainstForm.Location = new System.Drawing.Point(267, 8);
            this.lblAgainstForm.Name = "lblAgainstForm";
            this.lblAgainstForm.Size = new System.Drawing.Size(94, 16);
            this.lblAgainstForm.TabIndex = 2;
            this.lblAgainstForm.Text = "Against Form";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblAmount.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.ForeColor = System.Drawing.Color.Black;
            this.lblAmount.Location = new System.Drawing.Point(9, 64);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(95, 16);
            this.lblAmount.TabIndex = 17;
            this.lblAmount.Text = "Amount head";
            // 
            // lblTaxName
            // 
            this.lblTaxName.AutoSize = true;
            this.lblTaxName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblTaxName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxName.ForeColor = System.Drawing.Color.Black;
            this.lblTaxName.Location = new System.Drawing.Point(9, 35);
            this.lblTaxName.Name = "lblTaxName";
            this.lblTaxName.Size = new System.Drawing.Size(71, 16);
            this.lblTaxName.TabIndex = 5;
            this.lblTaxName.Text = "Tax Name";
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblForList.Font = new System.Drawing.Font("Book Antiqua", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.ForeColor = System.Drawing.Color.Black;
            this.lblForList.Location = new System.Drawing.Point(344, 243);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new System.Drawing.Size(163, 21);
            this.lblForList.TabIndex = 31;
            this.lblForList.Text = "AVAILABLE TAXES";
            // 
            // txtIGSTper
            // 
            this.txtIGSTper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIGSTper.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIGSTper.Location = new System.Drawing.Point(707, 33);
            this.txtIGSTper.MaxLength = 5;
            this.txtIGSTper.Name = "txtIGSTper";
            this.txtIGSTper.Size = new System.Drawing.Size(56, 23);
            this.txtIGSTper.TabIndex = 14;
            this.txtIGSTper.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIGSTper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtIGSTper.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lblIgstPer
            // 
            this.lblIgstPer.AutoSize = true;
            this.lblIgstPer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblIgstPer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgstPer.ForeColor = System.Drawing.Color.Black;
            this.lblIgstPer.Location = new System.Drawing.Point(639, 35);
            this.lblIgstPer.Name = "lblIgstPer";
            this.lblIgstPer.Size = new System.Drawing.Size(65, 16);
            this.lblIgstPer.TabIndex = 13;
            this.lblIgstPer.Text = "I-GST %";
            // 
            // txtCGSTper
            // 
            this.txtCGSTper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCGSTper.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCGSTper.Location = new System.Drawing.Point(580, 33);
            this.txtCGSTper.MaxLength = 5;
            this.txtCGSTper.Name = "txtCGSTper";
            this.txtCGSTper.Size = new System.Drawing.Size(56, 23);
            this.txtCGSTper.TabIndex = 12;
            this.txtCGSTper.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCGSTper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtCGSTper.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lblCgstPer
            // 
            this.lblCgstPer.AutoSize = true;
            this.lblCgstPer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblCgstPer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCgstPer.ForeColor = System.Drawing.Color.Black;
            this.lblCgstPer.Location = new System.Drawing.Point(508, 35);
            this.lblCgstPer.Name = "lblCgstPer";
            this.lblCgstPer.Size = new System.Drawing.Size(69, 16);
            this.lblCgstPer.TabIndex = 11;
            this.lblCgstPer.Text = "C-GST %";
            // 
            // txtSGSTper
            // 
            this.txtSGSTper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSGSTper.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSGSTper.Location = new System.Drawing.Point(449, 33);
            this.txtSGSTper.MaxLength = 5;
            this.txtSGSTper.Name = "txtSGSTper";
            this.txtSGSTper.Size = new System.Drawing.Size(56, 23);
            this.txtSGSTper.TabIndex = 10;
            this.txtSGSTper.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSGSTper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtSGSTper.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lblSgstPer
            // 
            this.lblSgstPer.AutoSize = true;
            this.lblSgstPer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblSgstPer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSgstPer.ForeColor = System.Drawing.Color.Black;
            this.lblSgstPer.Location = new System.Drawing.Point(376, 35);
            this.lblSgstPer.Name = "lblSgstPer";
            this.lblSgstPer.Size = new System.Drawing.Size(69, 16);
            this.lblSgstPer.TabIndex = 9;
            this.lblSgstPer.Text = "S-GST %";
            // 
            // lblCgstTax
            // 
            this.lblCgstTax.AutoSize = true;
            this.lblCgstTax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblCgstTax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCgstTax.ForeColor = System.Drawing.Color.Black;
            this.lblCgstTax.Location = new System.Drawing.Point(9, 142);
            this.lblCgstTax.Name = "lblCgstTax";
            this.lblCgstTax.Size = new System.Drawing.Size(78, 16);
            this.lblCgstTax.TabIndex = 23;
            this.lblCgstTax.Text = "C-GST Tax";
            // 
            // cbCgstTax
            // 
            this.cbCgstTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCgstTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCgstTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCgstTax.FormattingEnabled = true;
            this.cbCgstTax.ItemHeight = 14;
            this.cbCgstTax.Location = new System.Drawing.Point(106, 139);
            this.cbCgstTax.Name = "cbCgstTax";
            this.cbCgstTax.Size = new System.Drawing.Size(763, 22);
            this.cbCgstTax.TabIndex = 24;
            // 
            // cbCgstAmount
            // 
            this.cbCgstAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCgstAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCgstAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCgstAmount.FormattingEnabled = true;
            this.cbCgstAmount.ItemHeight = 14;
            this.cbCgstAmount.Location = new System.Drawing.Point(106, 113);
            this.cbCgstAmount.Name = "cbCgstAmount";
            this.cbCgstAmount.Size = new System.Drawing.Size(763, 22);
            this.cbCgstAmount.TabIndex = 22;
            // 
            // lblCgstAmt
            // 
            this.lblCgstAmt.AutoSize = true;
            this.lblCgstAmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblCgstAmt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCgstAmt.ForeColor = System.Drawing.Color.Black;
            this.lblCgstAmt.Location = new System.Drawing.Point(9, 116);
            this.lblCgstAmt.Name = "lblCgstAmt";
            this.lblCgstAmt.Size = new System.Drawing.Size(87, 16);
            this.lblCgstAmt.TabIndex = 21;
            this.lblCgstAmt.Text = "C-GST Amt.";
            // 
            // lblIgstTax
            // 
            this.lblIgstTax.AutoSize = true;
            this.lblIgstTax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblIgstTax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgstTax.ForeColor = System.Drawing.Color.Black;
            this.lblIgstTax.Location = new System.Drawing.Point(9, 194);
            this.lblIgstTax.Name = "lblIgstTax";
            this.lblIgstTax.Size = new System.Drawing.Size(74, 16);
            this.lblIgstTax.TabIndex = 27;
            this.lblIgstTax.Text = "I-GST Tax";
            // 
            // cbIgstTax
            // 
            this.cbIgstTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgstTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIgstTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIgstTax.FormattingEnabled = true;
            this.cbIgstTax.ItemHeight = 14;
            this.cbIgstTax.Location = new System.Drawing.Point(106, 191);
            this.cbIgstTax.Name = "cbIgstTax";
            this.cbIgstTax.Size = new System.Drawing.Size(763, 22);
            this.cbIgstTax.TabIndex = 28;
            this.cbIgstTax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbIgstTax_KeyDown);
            // 
            // cbIgstAmount
            // 
            this.cbIgstAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIgstAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIgstAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIgstAmount.FormattingEnabled = true;
            this.cbIgstAmount.ItemHeight = 14;
            this.cbIgstAmount.Location = new System.Drawing.Point(106, 165);
            this.cbIgstAmount.Name = "cbIgstAmount";
            this.cbIgstAmount.Size = new System.Drawing.Size(763, 22);
            this.cbIgstAmount.TabIndex = 26;
            // 
            // lblIgstAmount
            // 
            this.lblIgstAmount.AutoSize = true;
            this.lblIgstAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblIgstAmount.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgstAmount.ForeColor = System.Drawing.Color.Black;
            this.lblIgstAmount.Location = new System.Drawing.Point(9, 168);
            this.lblIgstAmount.Name = "lblIgstAmount";
            this.lblIgstAmount.Size = new System.Drawing.Size(83, 16);
            this.lblIgstAmount.TabIndex = 25;
            this.lblIgstAmount.Text = "I-GST Amt.";
            // 
            // txtCessPer
            // 
            this.txtCessPer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCessPer.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCessPer.Location = new System.Drawing.Point(820, 33);
            this.txtCessPer.MaxLength = 5;
            this.txtCessPer.Name = "txtCessPer";
            this.txtCessPer.Size = new System.Drawing.Size(49, 23);
            this.txtCessPer.TabIndex = 16;
            this.txtCessPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(766, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "Cess %";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(9, 220);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 29;
            this.label2.Text = "Cess Tax";
            // 
            // cbCess
            // 
            this.cbCess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCess.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCess.FormattingEnabled = true;
            this.cbCess.ItemHeight = 14;
            this.cbCess.Location = new System.Drawing.Point(106, 217);
            this.cbCess.Name = "cbCess";
            this.cbCess.Size = new System.Drawing.Size(763, 22);
            this.cbCess.TabIndex = 30;
            // 
            // frmTaxMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(874, 567);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbCess);
            this.Controls.Add(this.txtCessPer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblIgstTax);
            this.Controls.Add(this.cbIgstTax);
            this.Controls.Add(this.cbIgstAmount);
            this.Controls.Add(this.lblIgstAmount);
            this.Controls.Add(this.lblCgstTax);
            this.Controls.Add(this.cbCgstTax);
            this.Controls.Add(this.cbCgstAmount);
            this.Controls.Add(this.lblCgstAmt);
            this.Controls.Add(this.txtIGSTper);
            this.Controls.Add(this.lblIgstPer);
            this.Controls.Add(this.txtCGSTper);
            this.Controls.Add(this.lblCgstPer);
            this.Controls.Add(this.txtSGSTper);
            this.Controls.Add(this.lblSgstPer);
            this.Controls.Add(this.lblTaxType);
            this.Controls.Add(this.lblForList);
            this.Controls.Add(this.lblTaxPer);
            this.Controls.Add(this.txtTaxName);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtAgainstForm);
            this.Controls.Add(this.cbTax);
            this.Controls.Add(this.cbAmount);
            this.Controls.Add(this.cbTaxType);
            this.Controls.Add(this.txtTaxPer);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblAgainstForm);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblTaxName);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmTaxMaster";
            this.Text = "TAX MASTER";
            this.Load += new System.EventHandler(this.frmTaxMaster_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmTaxMaster_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        #region Normal Methods
        private void frmTaxMaster_Load(object sender, EventArgs e)
        {
            // Fixed screen position for the form.
            Left = 65;
            Top = 3;
            // Runs before cbTaxType is filled, so the tax-head combos and grid are ready first;
            // RefreshForm never clears cbTaxType items, so later refreshes do not duplicate the
            // type list.
            RefreshForm();
            // The type list depends on the company type: with "TPT" the indexes are Service Tax 0,
            // GST 1, TDS 2, TCS 3; otherwise Purchase 0, Sales 1, TCS 2. Index 0 decides the
            // Purchase ledger group in cbTaxType_SelectedIndexChanged and cbTaxType_Leave, so this
            // order matters.
            if (GeneralClass.CompType == "TPT")
            {
                cbTaxType.Items.Add("Service Tax"); cbTaxType.Items.Add("GST"); cbTaxType.Items.Add("TDS");
            }
            else
            {
                cbTaxType.Items.Add("Purchase"); cbTaxType.Items.Add("Sales");
            }                
            cbTaxType.Items.Add("TCS");

            // Under the GST pattern the single Amount and Tax heads are relabelled as the S-GST
            // pair and the against-form field is hidden; otherwise every C-GST and I-GST control
            // is hidden. The cess controls stay visible in both cases.
            if (GeneralClass.TaxPattern == "GST")
            {
                lblAmount.Text= "S-GST Amt.";
                lblTax.Text = "S-GST Tax";
                lblAgainstForm.Visible = false;
                txtAgainstForm.Visible = false;                                
            }
            else
            {
                lblCgstAmt.Visible = false;
                lblCgstTax.Visible = false;
                lblIgstAmount.Visible = false;
                lblIgstTax.Visible = false;

                lblCgstPer.Visible = false;
                txtCGSTper.Visible = false;
                lblSgstPer.Visible = false;
                txtSGSTper.Visible = false;
                lblIgstPer.Visible = false;
                txtIGSTper.Visible = false;

                cbCgstAmount.Visible = false;
                cbCgstTax.Visible = false;
                cbIgstAmount.Visible = false;
                cbIgstTax.Visible = false;
            }
            
        }
        /// <summary>
        /// Runs an insert, update or delete on the shared connection. OleDb binds parameters by
        /// position, so the "?" names are ignored and values must be passed in the same order as
        /// the placeholders; null values are sent as DBNull.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            foreach (object v in values) cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Fills a DataSet from a parameterised query; the adapter names its first result table
        /// "Table", and the DataSet finds it under "table" because the name lookup falls back to a
        /// case-insensitive match.
        /// </summary>
        private DataTable SelectionQuery(String SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object v in values) cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
            OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adp.Fill(ds);
            return ds.Tables["table"];
        }
        /// <summary>
        /// Same as the overload above, for queries without parameters.
        /// </summary>
        private DataTable SelectionQuery(String SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1,GeneralClass.con);
            OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adp.Fill(ds);
            DataTable Dt = new DataTable();
            Dt = ds.Tables["table"];
            return Dt;
        }
        private void fillGrid()
        {
            // With joint masters the grid shows only the current company's taxes; otherwise every
            // mTax row is listed.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxCode, TaxType, TaxName, TaxPer, Form, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, "+
                    " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess as Cess, CessTaxCode from mTax ";
            else SQL = " Select TaxCode, TaxType, TaxName, TaxPer, Form, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST, " +
                     " CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess as Cess, CessTaxCode from mTax Where CompId=? ";
            
            // The column order of this SELECT fixes the cell indexes used below and in
            // dataGridView1_CellDoubleClick, so the two must change together.
            DataTable DtGrid = GeneralClass.JointMastersReqrd == "False" ? SelectionQuery(SQL) : SelectionQuery(SQL, GeneralClass.CompID);
            dataGridView1.DataSource = DtGrid;
            dataGridView1.Columns[0].HeaderText = "Code"; dataGridView1.Columns[0].Width = 80;
            dataGridView1.Columns[1].HeaderText = "TYPE"; dataGridView1.Columns[1].Width = 150;
            dataGridView1.Columns[2].HeaderText = "TAX NAME"; dataGridView1.Columns[2].Width = 200;
            dataGridView1.Columns[3].HeaderText = "TAX %"; dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].HeaderText = "FORM"; dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[4].Width = 80;
            dataGridView1.Columns[5].HeaderText = "AMOUNT"; dataGridView1.Columns[5].Width = 150;
            dataGridView1.Columns[6].HeaderText = "TAX"; dataGridView1.Columns[6].Width = 150;
            // Code, Amount and Tax columns hold internal codes and stay hidden; the row still
            // carries them for the double-click handler.
            dataGridView1.Columns[0].Visible = false; dataGridView1.Columns[5].Visible = false; dataGridView1.Columns[6].Visible = false;

            dataGridView1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            // The C-GST, I-GST and cess ledger codes (columns 10 to 13 and 15) are hidden for the
            // same reason.
            dataGridView1.Columns[10].Visible = false;dataGridView1.Columns[11].Visible = false;
            dataGridView1.Columns[12].Visible = false;dataGridView1.Columns[13].Visible = false;
            dataGridView1.Columns[15].Visible = false;

            // Outside the GST pattern the S-GST, C-GST, I-GST and cess percentage columns are
            // hidden to match the hidden entry fields.
            if (GeneralClass.TaxPattern != "GST")
            {
                dataGridView1.Columns[7].Visible = false;
                dataGridView1.Columns[8].Visible = false;
                dataGridView1.Columns[9].Visible = false;
                dataGridView1.Columns[14].Visible = false;                 
            }
        }
        public void RefreshForm()
        {
            // Re-enables the type combo that dataGridView1_CellDoubleClick disables, returning the
            // form to new-record mode.
            StatusCheck = false; cbTaxType.Enabled = true;
            txtTaxName.Text = ""; txtTaxPer.Text = "0.00"; 
            txtSGSTper.Text = "0.00"; txtCGSTper.Text = "0.00"; txtIGSTper.Text = "0.00";
            txtCessPer.Text = "0.00"; txtAgainstForm.Text = "";
            // Clearing selections before clearing items; the amount combos keep their items, which
            // are refilled only when the tax type changes or loses focus.
            cbAmount.SelectedIndex = -1; cbTax.SelectedIndex = -1;
            cbCgstAmount.SelectedIndex = -1; cbCgstTax.SelectedIndex = -1; cbIgstAmount.SelectedIndex = -1; cbIgstTax.SelectedIndex = -1;
            cbTax.Items.Clear(); cbCgstTax.Items.Clear(); cbIgstTax.Items.Clear(); cbCess.Items.Clear();

            // Each fill is wrapped on its own so a failure in one combo still lets the others
            // load; each call walks the group tree again from the database.
            try {fillTaxLedger("Duties & Taxes", cbTax); } catch (Exception){ }
            try { fillTaxLedger("Duties & Taxes", cbCgstTax); } catch (Exception) { }
            try { fillTaxLedger("Duties & Taxes", cbIgstTax); } catch (Exception) { }
            try { fillTaxLedger("Duties & Taxes", cbCess); } catch (Exception) { }

            // float is used to hold the numeric part of the code. Example: max TaxCode "TAX10005"
            // gives "10005", which becomes 10006 and then "TAX10006"; an empty table returns NULL
            // and gives "TAX10001".
            float i = 1;
            try
            {
                // MAX over the whole table returns exactly one row, so the loop below runs once;
                // the code is computed across all companies, not just CompID.
                SQL = " Select right(max(TaxCode),5) from mTax";
                OleDbCommand cmd1 = new OleDbCommand(SQL, GeneralClass.con);
                cmd1.CommandType = CommandType.Text;
                OleDbDataReader dr1 = cmd1.ExecuteReader();
                if (dr1.HasRows)
                {
                    while (dr1.Read())
                    {
                        if (dr1.IsDBNull(0) == true)
                        {
                            i = 10001;
                        }
                        else
                        {
                            i = Convert.ToSingle(dr1.GetValue(0).ToString());
                            i++;
                        }                        
                    }                    
                }
                txtCode.Text = "TAX" + i.ToString();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            // Grid reload comes last so it reflects any save, modify or delete that triggered the
            // refresh.
            fillGrid(); 
        }
        /// <summary>
        /// Throws on the first failed rule; the calling SAVE or MODIFY catches the exception and
        /// shows its message, so the write is skipped.
        /// </summary>
        private void Validation()
        {
            Boolean b; String x = "";
            // In modify mode the record's own code is excluded so keeping an unchanged name is not
            // flagged as a duplicate; single quotes are doubled before being placed in the query
            // text.
            if (!StatusCheck) x = " Select TaxName from mTax Where TaxName='" + txtTaxName.Text.Replace("'", "''") + "' ";
            else x = " Select TaxName from mTax Where TaxName='" + txtTaxName.Text.Replace("'", "''") +
                 "' and TaxCode != '" +  txtCode.Text.Replace("'", "''") +"' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Tax Name already exists");

            if (txtTaxName.Text.Trim() == "")
                throw new Exception("Please Enter Tax Name");

            // TDS and TCS need only the tax head; the amount heads are not checked for them.
            if (cbTaxType.Text.Trim().Equals("TDS") || cbTaxType.Text.Trim().Equals("TCS"))
            {
                if (cbTax.Text.Trim() == "") throw new Exception(cbTaxType.Text + " Head Not Selected"); 
            }
            else
            {
                // Outside the "TPT" company type every other tax type needs both the amount and
                // tax heads.
                if (GeneralClass.CompType != "TPT")
                {
                    if (cbAmount.Text.Trim() == "") throw new Exception("Amount Head Not Selected");
                    if (cbTax.Text.Trim() == "") throw new Exception("Tax Head Not Selected");
                }
                if (GeneralClass.TaxPattern == "GST")
                {
                    // Under the GST pattern these three types need all six S-GST, C-GST and I-GST
                    // heads; the cess head is required only when the cess percentage is above
                    // zero, and non-numeric cess text makes Convert.ToDecimal throw, which also
                    // ends validation.
                    if (cbTaxType.Text.Trim().Equals("GST") || cbTaxType.Text.Trim().Equals("Purchase") || cbTaxType.Text.Trim().Equals("Sales"))
                    {
                        if (cbAmount.Text.Trim() == "") throw new Exception("S-GST Amount Head Not Selected");
                        if (cbTax.Text.Trim() == "") throw new Exception("S-GST Tax Head Not Selected");
                        if (cbCgstAmount.Text.Trim() == "") throw new Exception("C-GST Amount Head Not Selected");
                        if (cbCgstTax.Text.Trim() == "") throw new Exception("C-GST Tax Head Not Selected");
                        if (cbIgstAmount.Text.Trim() == "") throw new Exception("I-GST Amount Head Not Selected");
                        if (cbIgstTax.Text.Trim() == "") throw new Exception("I-GST Tax Head Not Selected");
                        if ((Convert.ToDecimal(txtCessPer.Text) > 0) && cbCess.Text.Trim() =="") 
                            throw new Exception("Cess Head Not Selected");
                    }
                }
            }
        }
        public void SAVE()
        {
            DialogResult dlg;            
            try
            {
                if (!StatusCheck)
                {
                    // Saving is allowed only in new-record mode; in modify mode the else branch
                    // below warns instead.
                    dlg = MessageBox.Show("Are you sure to Save Tax Master ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlg == DialogResult.Yes)
                    {
                        // Any user other than ADMIN (compared after upper-casing and trimming)
                        // must have exactly one rights row for this form's Name; Single throws if
                        // there is none or more than one, and that also lands in the catch below
                        // as a message.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dr["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        Validation();

                        // Each combo's ledger name is turned back into its ledger code; combos
                        // left empty are looked up with an empty name.
                        String AmtCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='"+ cbAmount.Text.Replace("'", "''") +"'", "mLedger");
                        String TaxCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='"+ cbTax.Text.Replace("'", "''") +"'" , "mLedger");

                        String CgstAmtCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbCgstAmount.Text.Replace("'", "''") + "'", "mLedger");
                        String CgstTaxCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbCgstTax.Text.Replace("'", "''") + "'", "mLedger");
                        String IgstAmtCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbIgstAmount.Text.Replace("'", "''") + "'", "mLedger");
                        String IgstTaxCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbIgstTax.Text.Replace("'", "''") + "'", "mLedger");
                        String CessTaxCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbCess.Text.Replace("'", "''") + "'", "mLedger");

                        // The insert lists no column names, so the seventeen values must match
                        // mTax's column order, starting with CompID and the generated TaxCode.
                        SQL = " Insert into mTax values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
                        InsUpDeleCall(SQL, GeneralClass.CompID, txtCode.Text, cbTaxType.Text, txtTaxName.Text, Convert.ToDecimal(txtTaxPer.Text),
                            AmtCode, TaxCode, txtAgainstForm.Text, Convert.ToDecimal(txtSGSTper.Text), Convert.ToDecimal(txtCGSTper.Text), Convert.ToDecimal(txtIGSTper.Text),
                            CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, Convert.ToDecimal(txtCessPer.Text), CessTaxCode);
                        MessageBox.Show("Tax Master Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Refreshing issues the next TAX code and clears the inputs for another
                        // entry.
                        RefreshForm();
                    }
                }
                else MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        public void MODIFY()
        {
            DialogResult dlg;
            try
            {
                // Requires a row loaded from the grid; in new-record mode the else branch below
                // warns instead.
                if (StatusCheck)
                {
                    dlg = MessageBox.Show("Are you sure to MODIFY TAX MASTER ? ", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlg == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dr["OpModify"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        Validation();

                        String AmtCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbAmount.Text.Replace("'", "''") + "'", "mLedger");
                        String TaxCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbTax.Text.Replace("'", "''") + "'", "mLedger");

                        String CgstAmtCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbCgstAmount.Text.Replace("'", "''") + "'", "mLedger");
                        String CgstTaxCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbCgstTax.Text.Replace("'", "''") + "'", "mLedger");
                        String IgstAmtCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbIgstAmount.Text.Replace("'", "''") + "'", "mLedger");
                        String IgstTaxCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbIgstTax.Text.Replace("'", "''") + "'", "mLedger");
                        String CessTaxCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbCess.Text.Replace("'", "''") + "'", "mLedger");

                        // TaxType and CompId are not updated; the type combo is disabled while a
                        // row is loaded, so the type chosen at save time is kept.
                        SQL = " Update mTax set TaxName=?,TaxPer=?" +
                            ", Amount=?,  Tax=?, Form=?" +
                            ", TaxPerSgst=?,  TaxPerCgst=?," +
                            " TaxPerIgst=?, CgstAmtCode=?,  CgstTaxCode=?," +
                            " IgstAmtCode=?,  IgstTaxCode=?, "+
                            " TaxPerCess=?, CessTaxCode=? " +
                            " Where TaxCode=? ";                        
                        // Values follow the placeholder order above, ending with txtCode.Text for
                        // the WHERE clause.
                        InsUpDeleCall(SQL, txtTaxName.Text, Convert.ToDecimal(txtTaxPer.Text), AmtCode, TaxCode, txtAgainstForm.Text,
                            Convert.ToDecimal(txtSGSTper.Text), Convert.ToDecimal(txtCGSTper.Text), Convert.ToDecimal(txtIGSTper.Text),
                            CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, Convert.ToDecimal(txtCessPer.Text), CessTaxCode, txtCode.Text);
                        MessageBox.Show("Tax Master Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();                        
                    }
                }
                else MessageBox.Show("Running in Save Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
       /// <summary>
       /// Checks each table that stores a tax code, in turn, for the loaded code; the first match
       /// throws, so DELETE stops before removing a record that transactions or products still use.
       /// </summary>
       private void ValidationCheckOnDeletion()
        {
            String code = txtCode.Text.Replace("'", "''");
            String x = " Select TaxCode from mProduct where TaxCode='" + code + "' ";
            Boolean b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Tax Used in Product Master, Can't Delete");

            x = " Select SalTaxCode from tSale where SalTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Sale Available against this Tax, Can't Delete");

            x = " Select SalTaxCode from tTaxSale where SalTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Sale Available against this Tax, Can't Delete");

            x = " Select PurTaxCode from tPurchase where PurTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Purchase Availale against this Tax, Can't Delete ");

            x = " Select PurTaxCode from tTaxPur where PurTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Purchase Availale against this Tax, Can't Delete ");

            x = " Select PoTaxCode from tPurOrder where PoTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Purchase Order Availale against this Tax, Can't Delete ");

            x = " Select SoTaxCode from tSaleOrder Where SoTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Sales Order Availale against this Tax, Can't Delete ");

            x = " Select PrtTaxCode from tPurReturn where PrtTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Purchase Return Availale against this Tax, Can't Delete ");

            x = " Select SrtTaxCode from tSaleReturn Where SrtTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Sales Return Availale against this Tax, Can't Delete ");

            x = " Select PrtTaxCode from tTaxPurRet where PrtTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Purchase Return Availale against this Tax, Can't Delete ");

            x = " Select SrtTaxCode from tTaxSaleRet Where SrtTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Sales Return Availale against this Tax, Can't Delete ");

            x = " Select DocTaxCode from tptBookingDocket Where DocTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Booking Availale against this Tax, Can't Delete ");

            x = " Select SalbTaxCode from tptSale Where SalbTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Transport Billing Availale against this Tax, Can't Delete ");

            x = " Select tpSalTaxCode from tptSaleLoader Where tpSalTaxCode='" + code + "' ";
            b = GeneralClass.DataCheck(x);
            if (b) throw new Exception("Loader Sale Availale against this Tax, Can't Delete ");

        }
        /// <summary>
        /// Works only in modify mode, since txtCode.Text holds a loaded record's code only after a
        /// grid double-click.
        /// </summary>
        public void DELETE()
        {
            DialogResult dlg;
            try
            {
                if (StatusCheck)
                {
                    dlg = MessageBox.Show("Are you sure to Delete ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlg == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dr["OpDelete"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Runs after the rights check so unauthorised users get that message
                        // first.
                        ValidationCheckOnDeletion();
                        SQL = " Delete from mTax where TaxCode=? ";
                        InsUpDeleCall(SQL, txtCode.Text);
                        MessageBox.Show("Tax Master Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();
                        
                    }
                }                
                else MessageBox.Show("Running in Save Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// Reached from Ctrl+X through ProcessCmdKey.
        /// </summary>
        public void CLOSE()
        { this.Close(); }
        /// <summary>
        /// Ctrl+L, Ctrl+H and Ctrl+P reach these through ProcessCmdKey and return without action.
        /// </summary>
        public void LIST() { }
        public void SHOW() { }
        public void PRINT() { }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            cbAmount.SelectedIndex = -1; cbTax.SelectedIndex = -1;
            cbCgstAmount.SelectedIndex = -1; cbCgstTax.SelectedIndex = -1; cbIgstAmount.SelectedIndex = -1; cbIgstTax.SelectedIndex = -1;
            // The type is locked while a record is loaded; RefreshForm unlocks it.
            cbTaxType.Enabled = false;
            txtCode.Text = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
            // When this changes the selected type it raises cbTaxType_SelectedIndexChanged, which
            // refills the three amount combos; that has to happen before their ledger names are
            // set below.
            cbTaxType.Text= dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
            txtTaxName.Text = dataGridView1.Rows[e.RowIndex].Cells[2].Value.ToString().Trim();
            txtTaxPer.Text = dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString().Trim();
            txtAgainstForm.Text = dataGridView1.Rows[e.RowIndex].Cells[4].Value.ToString().Trim();
            // The grid stores ledger codes, so each is converted back to its ledger name before it
            // is placed in the combo.
            String amtCode = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dataGridView1.Rows[e.RowIndex].Cells[5].Value.ToString().Trim().Replace("'", "''") + "'", "mLedger");
            String TaxCode = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dataGridView1.Rows[e.RowIndex].Cells[6].Value.ToString().Trim().Replace("'", "''") + "'", "mLedger");
            cbAmount.Text = amtCode; cbTax.Text = TaxCode;
            txtSGSTper.Text = dataGridView1.Rows[e.RowIndex].Cells[7].Value.ToString();
            txtCGSTper.Text = dataGridView1.Rows[e.RowIndex].Cells[8].Value.ToString();
            txtIGSTper.Text = dataGridView1.Rows[e.RowIndex].Cells[9].Value.ToString();
            String CgstAmtCode = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dataGridView1.Rows[e.RowIndex].Cells[10].Value.ToString().Trim().Replace("'", "''") + "'", "mLedger");
            String CgstTaxCode = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dataGridView1.Rows[e.RowIndex].Cells[11].Value.ToString().Trim().Replace("'", "''") + "'", "mLedger");
            String IgstAmtCode = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dataGridView1.Rows[e.RowIndex].Cells[12].Value.ToString().Trim().Replace("'", "''") + "'", "mLedger");
            String IgstTaxCode = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dataGridView1.Rows[e.RowIndex].Cells[13].Value.ToString().Trim().Replace("'", "''") + "'", "mLedger");
            cbCgstAmount.Text = CgstAmtCode; cbCgstTax.Text = CgstTaxCode; cbIgstAmount.Text = IgstAmtCode; cbIgstTax.Text = IgstTaxCode;
            txtCessPer.Text = dataGridView1.Rows[e.RowIndex].Cells[14].Value.ToString();
            cbCess.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dataGridView1.Rows[e.RowIndex].Cells[15].Value.ToString().Trim().Replace("'", "''") + "'", "mLedger");
            // Set last so SAVE is blocked and MODIFY or DELETE act on this record.
            StatusCheck = true;
        }

        /// <summary>
        /// Moving focus on leave sends the user to the tax percentage next.
        /// </summary>
        private void txtTaxName_Leave(object sender, EventArgs e)
        { txtTaxPer.Focus(); }

        private void txtTaxPer_LocationChanged(object sender, EventArgs e)
        {
            
        }

        private void txtTaxPer_Leave(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Fills ledgerCombo with the names of every ledger whose group is groupName or any group
        /// nested under it. Example: if group B has UnderGroup A and C has UnderGroup B,
        /// fillTaxLedger("A", combo) collects arr = [code A, code B, code C] with k = 3, then adds
        /// the ledgers of all three groups.
        /// </summary>
        private void fillTaxLedger(string groupName, ComboBox ledgerCombo)
        {
            ledgerCombo.Items.Clear();
            // arr holds the group code of groupName at index 0 followed by every nested subgroup that
            // fillTaxLedger and add_extra collect. It is reallocated on each call, so k and arr
            // are shared state valid only during one fill.
            k = 0; arr = new string[1500];
            // Slot 0 is the starting group's own code so its direct ledgers are included.
            arr[k] = GeneralClass.FindCode("Select AcgCode from mAcGroup Where GroupName='" + groupName.Replace("'", "''") +"'", "mAcGroup");
            k = k + 1;
            // UnderGroup is matched against the parent's group name, not its code, so the first
            // lookup uses groupName itself.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select AcgCode, GroupName from mAcGroup Where UnderGroup = ? ";
            else SQL = " Select AcgCode, GroupName from mAcGroup Where UnderGroup = ? and CompId=? ";
                

            // With joint masters only the current company's groups are followed.
            DataTable Dt = GeneralClass.JointMastersReqrd == "False" ? SelectionQuery(SQL, groupName) : SelectionQuery(SQL, groupName, GeneralClass.CompID);
            int i = 0;
            if (Dt.Rows.Count > 0)
            {
                while (i < Dt.Rows.Count)
                {
                    arr[k] = Dt.Rows[i][0].ToString();
                    groupname[k] = Dt.Rows[i][1].ToString();
                    k = k + 1;
                    // Recursion descends into each child before the next sibling is stored, giving
                    // depth-first order in arr.
                    add_extra(Dt.Rows[i][1].ToString());                    
                    i = i + 1;
                }
            }
            // The loop bound is the number of groups collected, k, so every group code stored
            // in arr is read.
            String y = GeneralClass.FindCode("Select right(max(LdgCode),5) from mLedger", "mLedger");
            int cnt = Convert.ToInt32(y) - 10000;
            for (int j = 0; j < k; j++)
            {
                if (arr[j] != null )
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party from mLedger where AcgCode = ?";
                    else SQL = " Select Party from mLedger where AcgCode = ? and CompId=? ";

                    // One query per collected group code; ledgers appear grouped by that order,
                    // not sorted by name.
                    DataTable dt1 = GeneralClass.JointMastersReqrd == "False" ? SelectionQuery(SQL, arr[j].ToString()) : SelectionQuery(SQL, arr[j].ToString(), GeneralClass.CompID);
                    int m = 0;
                    while (m < dt1.Rows.Count)
                    {
                        ledgerCombo.Items.Add(dt1.Rows[m][0].ToString());
                        m = m + 1;
                    }
                }
            }           
        }
        /// <summary>
        /// Stores the code and name of each group whose UnderGroup equals j at arr[k] and
        /// groupname[k], advancing k, and recurses into each so every deeper level is collected.
        /// </summary>
        private void add_extra(string j)
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select AcgCode, GroupName from mAcGroup where UnderGroup = ?";
            else SQL = " Select AcgCode, GroupName from mAcGroup where UnderGroup = ? and CompId=? ";

            DataTable Dt = GeneralClass.JointMastersReqrd == "False" ? SelectionQuery(SQL, j) : SelectionQuery(SQL, j, GeneralClass.CompID);
            int i = 0;
            if (Dt.Rows.Count > 0)
            {
                while (i < Dt.Rows.Count)
                {
                    arr[k] = Dt.Rows[i][0].ToString();
                    groupname[k] = Dt.Rows[i][1].ToString();
                    k = k + 1;
                    add_extra(Dt.Rows[i][1].ToString());
                    i = i + 1;
                }
            }
        }
        /// <summary>
        /// Loads all groups once and finds the descendants in memory: codes of AcGrp's direct
        /// children are collected first, and while the loop runs each found group's children are
        /// appended to TmpCodes, so the list grows until every level is covered breadth-first. The
        /// group's own code is added at the end.
        /// </summary>
        private void NewFun(String AcGrp)
        {
            SQL = " Select AcgCode, GroupName, UnderGroup from mAcGroup Order By GroupName ";
            DataTable DtGrp = GeneralClass.SelectionQuery(SQL);
            List<String> TmpCodes = new List<String>(); List<String> Codes;
            // Parent names are compared after upper-casing both sides, so the match ignores case.
            TmpCodes = DtGrp.AsEnumerable().Where(r => r["UnderGroup"].ToString().ToUpper() == AcGrp.ToUpper()).Select(d => d["AcgCode"].ToString()).Distinct().ToList();

            String GrpNm;
            for (int i = 0; i < TmpCodes.Count; i++)
            {
                GrpNm = DtGrp.AsEnumerable().Where(r => r["AcgCode"].ToString() == TmpCodes[i].ToString()).Select(d => d["GroupName"].ToString()).First();
                Codes = DtGrp.AsEnumerable().Where(r => r["UnderGroup"].ToString().ToUpper() == GrpNm.ToUpper()).Select(d => d["AcgCode"].ToString()).Distinct().ToList();
                TmpCodes.AddRange(Codes);
            }
            String j = DtGrp.AsEnumerable().Where(r => r["GroupName"].ToString() == AcGrp.ToUpper()).Select(d => d["AcgCode"].ToString()).First();
            TmpCodes.Add(j);

            // Builds a quoted, comma-separated list for the IN clause; for codes G1 and G2 it
            // gives "'G1' , 'G2'".
            String GrpCodes = "";
            for (int i = 0; i < TmpCodes.Count; i++)
            {
                GrpCodes += "'" + TmpCodes[i].ToString().Replace("'", "''") + "'";
                if (i != TmpCodes.Count - 1) GrpCodes += " , ";
            }
            SQL = " Select Party, LdgCode from mLedger Where AcgCode IN (" + GrpCodes + ") ";
            DataTable Dt = GeneralClass.SelectionQuery(SQL);
        }

        /// <summary>
        /// Repeats the refill done on selection change so the amount combos are filled even when
        /// focus leaves without a new selection.
        /// </summary>
        private void cbTaxType_Leave(object sender, EventArgs e)
        {
            try
            {
                cbAmount.Items.Clear();
                // Index 0 is Purchase for ordinary companies and Service Tax for "TPT", and both
                // read the Purchase group; every other type reads the Sales group.
                if (cbTaxType.SelectedIndex == 0)
                {
                    try { fillTaxLedger("Purchase", cbAmount); } catch (Exception) { }
                    try { fillTaxLedger("Purchase", cbCgstAmount); } catch (Exception) { }
                    try { fillTaxLedger("Purchase", cbIgstAmount); } catch (Exception) { }
                }
                else
                {

                    try { fillTaxLedger("Sales", cbAmount); } catch (Exception) { }
                    try { fillTaxLedger("Sales", cbCgstAmount); } catch (Exception) { }
                    try { fillTaxLedger("Sales", cbIgstAmount); } catch (Exception) { }
                }
            }
            catch (Exception) {  }
        }

        private void cbTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Relabels the tax head for TDS or TCS; other types leave the label as it is.
                if (cbTaxType.Text.Equals("TDS")) lblTax.Text = "TDS";
                else if (cbTaxType.Text.Equals("TCS")) lblTax.Text = "TCS";
                // Only cbAmount is cleared here; fillTaxLedger clears each combo it fills,
                // including the C-GST and I-GST amount combos.
                cbAmount.Items.Clear();
                if (cbTaxType.SelectedIndex == 0)
                {
                    try { fillTaxLedger("Purchase", cbAmount); } catch (Exception) { }
                    try { fillTaxLedger("Purchase", cbCgstAmount); } catch (Exception) { }
                    try { fillTaxLedger("Purchase", cbIgstAmount); } catch (Exception) { }
                }
                else
                {

                    try { fillTaxLedger("Sales", cbAmount); } catch (Exception) { }
                    try { fillTaxLedger("Sales", cbCgstAmount); } catch (Exception) { }
                    try { fillTaxLedger("Sales", cbIgstAmount); } catch (Exception) { }
                }
            }
            catch (Exception)
            {  }
        }
        #endregion

        private void cbTaxType_KeyPress(object sender, KeyPressEventArgs e)
        { 
        }

        private void txtTaxName_KeyPress(object sender, KeyPressEventArgs e)
        { 
        }

        private void txtTaxPer_KeyPress(object sender, KeyPressEventArgs e)
        { 
        }

        private void cbAmount_KeyPress(object sender, KeyPressEventArgs e)
        { 
        }

        private void cbTax_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtAgainstForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Enter in the I-GST tax combo submits the form: SAVE in new-record mode, MODIFY once a
        /// grid row is loaded.
        /// </summary>
        private void cbIgstTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (!StatusCheck) SAVE(); else MODIFY();
            }
        }

        private void frmTaxMaster_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so Enter in any control is turned into Tab and moves focus to the
            // next field.
            if (e.KeyChar == '\r') SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Shared by the tax, S-GST, C-GST and I-GST percentage boxes to allow only digits, control
        /// keys and a single decimal point.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            // Limits typing after the decimal point to three digits. Example: with "1.234" and the
            // caret after the dot, another digit is rejected; typing before the dot is still
            // allowed. This local arr hides the field of the same name.
            string txt = (sender as TextBox).Text;
            string[] arr = txt.Split(new char[] { '.' });
            int cursorPos = (sender as TextBox).SelectionStart;
            if (!Char.IsControl(e.KeyChar) && txt.IndexOf('.') < cursorPos && arr.Length > 1 && arr[1].Length == 3)
            {
                e.Handled = true; //set KeyPress event as Handled
            }
        }

        /// <summary>
        /// An emptied percentage box becomes "0" so SAVE, MODIFY and Validation can convert it with
        /// Convert.ToDecimal.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox T1 = sender as TextBox;
            T1.Name = (sender as TextBox).Name;
            T1.Text = (sender as TextBox).Text;
            if (T1.Text.Trim() == "") T1.Text = "0";
        }

    }
}
