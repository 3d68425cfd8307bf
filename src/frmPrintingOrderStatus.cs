/*
 * Builds a read-only order-status grid that shows, for each sale order and product, the ordered
 * and pending quantities plus job-card, finish-transfer and sale totals. Pressing Enter in the To
 * date picker runs GridSetting to recreate the ten columns and then ProcessData. ProcessData loads
 * the orders in the date range and every job-card, finish-transfer and sale row of the current
 * company, then totals them in memory for each order and product. ProcessData reads dtParty, so
 * fillParty must run first; the Load handler does this through RefreshForm. Typing in the grid
 * jumps to the first row whose current-column text starts with the typed characters.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Also implements ICommon, whose SAVE, MODIFY, DELETE, LIST, SHOW and PRINT members have empty
    /// bodies here; only RefreshForm and CLOSE do anything.
    /// </summary>
    public class frmPrintingOrderStatus : Form,ICommon
    {
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.CheckBox chbPendingOnly;
        private System.Windows.Forms.DataGridView dgv1;
        private IContainer components = null;
        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle AlTaxDataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintingOrderStatus));
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPlace = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.chbPendingOnly = new System.Windows.Forms.CheckBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.ForeColor = System.Drawing.Color.Blue;
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(62, 2);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(723, 24);
            this.cbParty.TabIndex = 1;
            this.cbParty.SelectedIndexChanged += new System.EventHandler(this.cbParty_SelectedIndexChanged);
            this.cbParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbParty_KeyDown);
            this.cbParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbParty_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "PARTY";
            // 
            // lblPlace
            // 
            this.lblPlace.AutoSize = true;
            this.lblPlace.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlace.Location = new System.Drawing.Point(789, 3);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(46, 18);
            this.lblPlace.TabIndex = 2;
            this.lblPlace.Text = "Place";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(685, 30);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(100, 23);
            this.dtpTo.TabIndex = 6;
            this.dtpTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpTo_KeyPress);
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(542, 30);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpFrom.TabIndex = 4;
            this.dtpFrom.Value = new System.DateTime(2014, 4, 1, 0, 0, 0, 0);
            this.dtpFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpFrom_KeyPress);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.Black;
            this.lblBillsTo.Location = new System.Drawing.Point(651, 33);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(21, 14);
            this.lblBillsTo.TabIndex = 5;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Black;
            this.lblBillsFrom.Location = new System.Drawing.Point(498, 33);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(38, 14);
            this.lblBillsFrom.TabIndex = 3;
            this.lblBillsFrom.Text = "From";
            // 
            // chbPendingOnly
            // 
            this.chbPendingOnly.AutoSize = true;
            this.chbPendingOnly.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPendingOnly.Location = new System.Drawing.Point(353, 32);
            this.chbPendingOnly.Name = "chbPendingOnly";
            this.chbPendingOnly.Size = new System.Drawing.Size(109, 18);
            this.chbPendingOnly.TabIndex = 8;
            this.chbPendingOnly.Text = "Pending Only";
            this.chbPendingOnly.UseVisualStyleBackColor = true;
            this.chbPendingOnly.Enter += new System.EventHandler(this.chbPendingOnly_Enter);
            this.chbPendingOnly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chbPendingOnly_KeyDown);
            this.chbPendingOnly.Leave += new System.EventHandler(this.chbPendingOnly_Leave);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToOrderColumns = true;
            AlTaxDataGridViewCellStyle.BackColor = System.Drawing.Color.White;
            AlTaxDataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dgv1.AlternatingRowsDefaultCellStyle = AlTaxDataGridViewCellStyle;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.ColumnHeadersHeight = 25;
            this.dgv1.Location = new System.Drawing.Point(2, 56);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersWidth = 10;
            this.dgv1.Size = new System.Drawing.Size(951, 479);
            this.dgv1.TabIndex = 7;
            this.dgv1.CurrentCellChanged += new System.EventHandler(this.dgv1_CurrentCellChanged);
            this.dgv1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgv1_KeyPress);
            // 
            // frmPrintingOrderStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(954, 537);
            this.Controls.Add(this.chbPendingOnly);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.lblPlace);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgv1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPrintingOrderStatus";
            this.Text = "ORDER STATUS";
            this.Load += new System.EventHandler(this.frmPrintingOrderStatus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Scratch query text shared by fillParty and ProcessData; each query overwrites it before
        /// running, so it holds no state between calls.
        /// </summary>
        private string SQL = string.Empty;
        private string CodeParty = "";
        /// <summary>
        /// Party table (LdgCode, Party, Place) filled by fillParty. ProcessData relies on it being
        /// loaded, both to map the chosen name to a code and to list parties in the "All" view.
        /// </summary>
        System.Data.DataTable dtParty = null;
        /// <summary>
        /// Incremental-search buffer for the grid: dgv1_KeyPress appends each typed character and
        /// dgv1_CurrentCellChanged clears it.
        /// </summary>
        private string searchvalue = "";
        public frmPrintingOrderStatus()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the default date range, moves the window near the top-left of the screen and loads
        /// the party list; the grid stays empty until Enter is pressed in dtpTo.
        /// </summary>
        private void frmPrintingOrderStatus_Load(object sender, EventArgs e)
        {
             dtpFrom.Value = GeneralClass.FinYrSt;
            // The To date is today, but it is capped at GeneralClass.FinyrEnd once today is past
            // that date.
            if (DateTime.Now > GeneralClass.FinyrEnd)
                dtpTo.Value = GeneralClass.FinyrEnd;
            else
                dtpTo.Value = DateTime.Now;
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }
        /// <summary>
        /// Clears all rows and columns and recreates the ten columns in a fixed order. ProcessData
        /// writes cells by index 0–9, so a change to this order must be mirrored there. Clearing
        /// the rows here is also what lets ProcessData start its row counter at 0.
        /// </summary>
        private void GridSetting()
        {
            dgv1.Rows.Clear();
            dgv1.Columns.Clear();
            dgv1.Columns.Add("Sr", "Sr");
            dgv1.Columns.Add("Category", "CATEG.");
            dgv1.Columns.Add("Product", "PARTY / PRODUCT DESCRIPTION");
            dgv1.Columns.Add("OrderNo", "ORDER NO");
            dgv1.Columns.Add("OrderDate", "DATE");
            dgv1.Columns.Add("OrderQty", "ORD.QTY");
            dgv1.Columns.Add("PendingQty", "PEND.QTY");
            dgv1.Columns.Add("JobQty", "JOB QTY");
            dgv1.Columns.Add("FinishQty", "FIN.QTY");
            dgv1.Columns.Add("SaleQty", "SALE QTY");

            dgv1.Columns["Sr"].Width = 30;
            dgv1.Columns["Category"].Width = 70;
            dgv1.Columns["Product"].Width = 235;
            dgv1.Columns["OrderNo"].Width = 120;
            dgv1.Columns["OrderDate"].Width = 70;
            dgv1.Columns["OrderQty"].Width = 85;
            dgv1.Columns["PendingQty"].Width = 85;
            dgv1.Columns["JobQty"].Width = 70;
            dgv1.Columns["FinishQty"].Width = 70;
            dgv1.Columns["SaleQty"].Width = 75;

            dgv1.Columns["Sr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1.Columns["OrderQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns["PendingQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns["JobQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns["FinishQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Columns["SaleQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; 

        }
        private void ProcessData()
        {
            int RwNo = 0;
            // Both queries return one row per order line, joined to product and ledger data. The
            // pending-only variant adds SoPQty > 0. Dates are sent as yyyy-MM-dd strings, and
            // OrderQty is SoQty + SoFree, e.g. 100 + 10 = 110.
            if (chbPendingOnly.Checked)
                SQL = " Select tSaleOrderDetail.SoOrderNo as OrderNo, SoOrderDate, SoPONo, Party, LdgCode " +
                " ,SoPrdCode, CompanyMkt, Product, PackSize, " +
                " V_ProMas.Category as Category, SoQty + SoFree as OrderQty, SoMfgPQty, SoPQty as PendingQty " +
                " from tSaleOrderDetail " +
                " Join tSaleOrder on  tSaleOrderDetail.SoOrderNo=tSaleOrder.SoOrderNo " +
                " Join V_ProMas on tSaleOrderDetail.SoPrdCode=V_ProMas.PrdCode " +
                " Join mLedger on  tSaleOrder.SoLdgCode=mLedger.LdgCode Where SoPQty > 0 and tSaleOrder.CompId='" + GeneralClass.CompID + "' and " +
                " SoOrderDate Between '" + dtpFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpTo.Value.ToString("yyyy-MM-dd") + "' " +
                " Order By tSaleOrderDetail.SoOrderNo, Product ";
            else
                SQL = " Select tSaleOrderDetail.SoOrderNo as OrderNo, SoOrderDate, SoPONo, Party, LdgCode " +
               " ,SoPrdCode, CompanyMkt, Product, PackSize, " +
               " V_ProMas.Category as Category, SoQty + SoFree as OrderQty, SoMfgPQty, SoPQty as PendingQty " +
               " from tSaleOrderDetail " +
               " Join tSaleOrder on  tSaleOrderDetail.SoOrderNo=tSaleOrder.SoOrderNo " +
               " Join V_ProMas on tSaleOrderDetail.SoPrdCode=V_ProMas.PrdCode " +
               " Join mLedger on  tSaleOrder.SoLdgCode=mLedger.LdgCode Where tSaleOrder.CompId='" + GeneralClass.CompID + "' and " +
               " SoOrderDate Between '" + dtpFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpTo.Value.ToString("yyyy-MM-dd") + "' " +
               " Order By tSaleOrderDetail.SoOrderNo, Product ";

            System.Data.DataTable dtOrder = GeneralClass.SelectionQuery(SQL);
            // Job cards, finish transfers and sales are fetched for the whole company with no date
            // or party filter. They are matched to orders in memory below.
            SQL = " Select SoOrderNo, JcNo, JcPrdCode, JcQuantity from tPrnJobCardDetails Where CompId='" + GeneralClass.CompID + "' ";
            System.Data.DataTable dtJob = GeneralClass.SelectionQuery(SQL);
            SQL = " Select  tPrnFinishTransfer.FgtNo as FgtNo, FgtDate, JcNo , " +
            " FgtPrdCode, FgtTransferQty, FgtRejectQty, FgtProcessLossQty  " +
            " from tPrnFinishTransferDetails " +
            " Join tPrnFinishTransfer on tPrnFinishTransferDetails.FgtNo=tPrnFinishTransfer.FgtNo  Where " +
            " tPrnFinishTransfer.CompId='" + GeneralClass.CompID + "' ";
            System.Data.DataTable dtFgt = GeneralClass.SelectionQuery(SQL);

            // The sale quantity is combined in SQL from four columns, e.g. QtyBox 12 × SalQty 5 +
            // SalFree 2 + SalQty2 0 = 62, so the in-memory sum needs only the Qty column.
            SQL = " Select SalInvoiceNo, SalOrderNo, SalPrdCode, (QtyBox * SalQty)+ SalFree+SalQty2 as Qty" +
                " from tSaleDetail " +
                " Join tSaleOrder on tSaleDetail.SalOrderNo=tSaleOrder.SoOrderNo " +
                " Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode Where tSaleDetail.CompID='" + GeneralClass.CompID + "' ";
            System.Data.DataTable dtSale = GeneralClass.SelectionQuery(SQL);

            // Index 0 is the "All" entry added by fillParty, so any higher index means one
            // specific party.
            if (cbParty.SelectedIndex > 0)
            {
                // The combo's items come from dtParty's Party column, so First finds a match; if
                // two ledgers share a name, the first row's code is used.
                this.CodeParty = dtParty.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["LdgCode"].ToString()).First();

                // dtOrder has one row per order line, so Distinct turns it into one entry per
                // order number for this party.
                List<string> LO = dtOrder.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["OrderNo"].ToString()).Distinct().ToList();
                Array.ForEach(LO.ToArray(), Ord =>
                    {
                        // Each distinct product within the order produces one grid row.
                        Array.ForEach(dtOrder.AsEnumerable().Where(r => r["OrderNo"].ToString() == Ord).Select(d => d["SoPrdCode"].ToString()).
                        Distinct().ToList().ToArray(), Prd =>
                     {
                         double JcQt = 0, FgtQt = 0, SaleQt = 0;
                         try
                         {
                             JcQt = dtJob.AsEnumerable().Where(r => r["SoOrderNo"].ToString() == Ord && r["JcPrdCode"].ToString() == Prd).
                                 Select(d => Convert.ToDouble(d["JcQuantity"])).Sum();
                         }
                         catch (Exception)
                         {
                             JcQt = 0;
                         }
                         try
                         {
                             // Finish quantity is reached through job cards. For each job-card row
                             // of this order and product, the matching transfers of the same
                             // product are added. For example, job cards J1 and J2 with transfers
                             // 60 + 30 on J1 and 40 on J2 give 130.
                             Array.ForEach(dtJob.AsEnumerable().Where(r => r["SoOrderNo"].ToString() == Ord && r["JcPrdCode"].ToString() == Prd).
                             Select(d => d["JcNo"].ToString()).ToList().ToArray(), Jc =>
                                 {
                                     FgtQt += dtFgt.AsEnumerable().Where(r => r["JcNo"].ToString() == Jc && r["FgtPrdCode"].ToString() == Prd).Select(d => Convert.ToDouble(d["FgtTransferQty"])).Sum();

                                 });
                         }
                         catch (Exception)
                         {
                             // An exception partway through the loop discards what was already
                             // added, so the whole finish total shows as 0.
                             FgtQt = 0;
                         }
                         try
                         {
                             SaleQt = dtSale.AsEnumerable().Where(r => r["SalOrderNo"].ToString() == Ord && r["SalPrdCode"].ToString() == Prd).Select(d => Convert.ToDouble(d["Qty"])).Sum();
                         }
                         catch (Exception)
                         {
                             SaleQt = 0;
                         }


                         // The grid was emptied by GridSetting, so the row just added has index
                         // RwNo. Sr is a running count across all rows of this party.
                         dgv1.Rows.Add();
                         // First() takes the first order row for each order and product, so an
                         // order that lists the same product twice shows that first line's details.
                         System.Data.DataRow orderRow = dtOrder.AsEnumerable().Where(r => r["OrderNo"].ToString() == Ord && r["SoPrdCode"].ToString() == Prd).First();
                         dgv1.Rows[RwNo].Cells[0].Value = (RwNo + 1).ToString();
                         dgv1.Rows[RwNo].Cells[1].Value = orderRow["Category"].ToString();
                         dgv1.Rows[RwNo].Cells[2].Value = orderRow["Product"].ToString() + " - " + orderRow["PackSize"].ToString();
                         dgv1.Rows[RwNo].Cells[3].Value = Ord.ToString() + " ( " + orderRow["SoPONo"].ToString() + " )";
                         dgv1.Rows[RwNo].Cells[4].Value = Convert.ToDateTime(orderRow["SoOrderDate"]).ToString("dd/MM/yyy");
                         dgv1.Rows[RwNo].Cells[5].Value = orderRow["OrderQty"].ToString();
                         dgv1.Rows[RwNo].Cells[6].Value = orderRow["PendingQty"].ToString();
                         dgv1.Rows[RwNo].Cells[7].Value = JcQt;
                         dgv1.Rows[RwNo].Cells[8].Value = FgtQt;
                         dgv1.Rows[RwNo].Cells[9].Value = SaleQt;
                         RwNo++;

                     });
                    });

            }
            else
            {
                // In the "All" view every distinct ledger in dtParty gets a header row, even one
                // with no orders in the chosen range or pending filter, followed by its order
                // rows.
                RwNo = 0;
                // dtParty is ordered by Party in fillParty, so the header rows come out in
                // party-name order.
                List<string> LP = dtParty.AsEnumerable().Select(d => d["LdgCode"].ToString()).Distinct().ToList();
                Array.ForEach(LP.ToArray(), Ldg =>
                {
                    // The serial number restarts at 1 under each party header, while RwNo keeps
                    // counting grid rows.
                    int j = 0;

                    // The header row carries only the party name in the description column and is
                    // coloured orange on dark blue to set it apart.
                    dgv1.Rows.Add();
                    dgv1.Rows[RwNo].Cells[2].Value = dtParty.AsEnumerable().Where(r => r["LdgCode"].ToString() == Ldg).Select(d => d["Party"].ToString()).First();
                    dgv1.Rows[RwNo].DefaultCellStyle.BackColor = Color.Orange;
                    dgv1.Rows[RwNo].DefaultCellStyle.ForeColor = Color.DarkBlue;
                    RwNo++;

                    // This uses the same order-and-product nesting and totals as the single-party
                    // branch, repeated for each ledger.
                    List<string> OL = dtOrder.AsEnumerable().Where(r => r["LdgCode"].ToString() == Ldg).Select(d => d["OrderNo"].ToString()).Distinct().ToList();
                    Array.ForEach(OL.ToArray(), Ord =>
                        {
                            Array.ForEach(dtOrder.AsEnumerable().Where(r => r["OrderNo"].ToString() == Ord).Select(d => d["SoPrdCode"].ToString()).
                        Distinct().ToList().ToArray(), Prd =>
                            {
                                double JcQt = 0, FgtQt = 0, SaleQt = 0;
                                try
                                {
                                    JcQt = dtJob.AsEnumerable().Where(r => r["SoOrderNo"].ToString() == Ord && r["JcPrdCode"].ToString() == Prd).
                                        Select(d => Convert.ToDouble(d["JcQuantity"])).Sum();
                                }
                                catch (Exception)
                                {
                                    JcQt = 0;
                                }
                                try
                                {
                                    Array.ForEach(dtJob.AsEnumerable().Where(r => r["SoOrderNo"].ToString() == Ord && r["JcPrdCode"].ToString() == Prd).
                                    Select(d => d["JcNo"].ToString()).ToList().ToArray(), Jc =>
                                    {
                                        FgtQt += dtFgt.AsEnumerable().Where(r => r["JcNo"].ToString() == Jc && r["FgtPrdCode"].ToString() == Prd).Select(d => Convert.ToDouble(d["FgtTransferQty"])).Sum();

                                    });
                                }
                                catch (Exception)
                                {
                                    FgtQt = 0;
                                }
                                try
                                {
                                    SaleQt = dtSale.AsEnumerable().Where(r => r["SalOrderNo"].ToString() == Ord && r["SalPrdCode"].ToString() == Prd).Select(d => Convert.ToDouble(d["Qty"])).Sum();
                                }
                                catch (Exception)
                                {
                                    SaleQt = 0;
                                }

                                // Same first-row-per-order-and-product lookup as in the single-party
                                // branch. Here the lookup runs before Rows.Add.
                                System.Data.DataRow orderRow = dtOrder.AsEnumerable().Where(r => r["OrderNo"].ToString() == Ord && r["SoPrdCode"].ToString() == Prd).First();
                                dgv1.Rows.Add();
                                // Uses j, so the first product row under each party shows Sr 1 no
                                // matter how many rows came before it.
                                dgv1.Rows[RwNo].Cells[0].Value = (j + 1).ToString();
                                dgv1.Rows[RwNo].Cells[1].Value = orderRow["Category"].ToString();
                                dgv1.Rows[RwNo].Cells[2].Value = orderRow["Product"].ToString() + " - " + orderRow["PackSize"].ToString();
                                dgv1.Rows[RwNo].Cells[3].Value = Ord.ToString() + " ( " + orderRow["SoPONo"].ToString() + " )";
                                dgv1.Rows[RwNo].Cells[4].Value = Convert.ToDateTime(orderRow["SoOrderDate"]).ToString("dd/MM/yyy");
                                dgv1.Rows[RwNo].Cells[5].Value = orderRow["OrderQty"].ToString();
                                dgv1.Rows[RwNo].Cells[6].Value = orderRow["PendingQty"].ToString();
                                dgv1.Rows[RwNo].Cells[7].Value = JcQt;
                                dgv1.Rows[RwNo].Cells[8].Value = FgtQt;
                                dgv1.Rows[RwNo].Cells[9].Value = SaleQt;
                                RwNo++;
                                j++;

                            });
                        });
                });
            }
        }
        /// <summary>
        /// Loads the parties that have sale orders and fills the combo with "All" followed by each
        /// name once.
        /// </summary>
        private void fillParty()
        {
            // The join with tSaleOrder gives one row per order, so a party with three orders
            // appears three times in dtParty.
            this.SQL = " Select LdgCode, Party, Place from V_ParMas Join tSaleOrder on tSaleOrder.SoLdgCode=V_ParMas.LdgCode Order By Party ";
            this.dtParty = GeneralClass.SelectionQuery(SQL);
            cbParty.Items.Clear();
            // "All" must stay at index 0, because ProcessData treats SelectedIndex > 0 as a
            // single-party request.
            cbParty.Items.Add("All");
            int i = 0;
            // Distinct collapses the repeated rows from the join, so each name is added to the
            // combo only once.
            List<string> LP = dtParty.AsEnumerable().Select(d => d["Party"].ToString()).Distinct().ToList();
            while (i < LP.Count)
            {
                cbParty.Items.Add(LP[i].ToString());
                i++;
            }

        }
        #region "===Interface Implementation==="
        /// <summary>
        /// Only reloads the party list. The grid is not rebuilt until Enter is pressed in dtpTo.
        /// </summary>
        public void RefreshForm()
        {
            fillParty();

        }
        public void SAVE()
        {

        }
        public void MODIFY()
        {

        }
        public void DELETE()
        {

        }
        public void CLOSE()
        {
            this.Close();
        }
        public void LIST()
        {
        }
        public void SHOW()
        {
        }
        public void PRINT()
        {
        }
        #endregion
        /// <summary>
        /// A new party selection does not reload anything by itself; the grid reflects it only on
        /// the next Enter in dtpTo.
        /// </summary>
        private void cbParty_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Together with cbParty_KeyDown this moves focus forward on Enter. The key order is party,
        /// Pending Only, From date, To date.
        /// </summary>
        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                chbPendingOnly.Focus();
        }

        private void dtpFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpTo.Focus();
        }

        /// <summary>
        /// The last stop in the Enter chain. GridSetting must run before ProcessData so the columns
        /// exist and the row indexes start at 0.
        /// </summary>
        private void dtpTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                GridSetting();
                ProcessData();
            }
        }

        /// <summary>
        /// The same Enter step as cbParty_KeyPress, handled on KeyDown as well.
        /// </summary>
        private void cbParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                chbPendingOnly.Focus();
        }

        /// <summary>
        /// A checkbox has no KeyPress hook here, so Enter is taken on KeyDown to move on to the
        /// From date.
        /// </summary>
        private void chbPendingOnly_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                dtpFrom.Focus();
        }

        /// <summary>
        /// Enter and Leave colour the checkbox text orange-red while it has focus and black again
        /// afterwards.
        /// </summary>
        private void chbPendingOnly_Enter(object sender, EventArgs e)
        {
            chbPendingOnly.ForeColor = System.Drawing.Color.OrangeRed;
        }

        private void chbPendingOnly_Leave(object sender, EventArgs e)
        {
            chbPendingOnly.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Moving to another cell clears the search buffer, so typing afterwards starts a new
        /// prefix.
        /// </summary>
        private void dgv1_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        /// <summary>
        /// Incremental search: each typed character extends the buffer, and the rows are scanned
        /// top-down for the first one whose current-column text starts with it, ignoring case.
        /// </summary>
        private void dgv1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Full-row selection is set on every key press, so a match highlights the whole
                // row.
                dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                searchvalue = searchvalue + e.KeyChar;

                foreach (DataGridViewRow dr in dgv1.Rows)
                {
                    // If there is no current cell, CurrentCell is null and the resulting
                    // NullReferenceException is shown in a message box by the catch below.
                    if (Convert.ToString(dr.Cells[dgv1.CurrentCell.ColumnIndex].Value).ToLower().StartsWith(searchvalue.ToLower()))
                    {
                        dr.Selected = true;
                        // Scrolls so that the matched row is the first visible row; only the first
                        // match is used because of the break.
                        dgv1.FirstDisplayedScrollingRowIndex = dr.Index;
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }
    }
}
