using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DRATAVIO
{
    partial class frmTaxClubbingLocCen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaxClubbingLocCen));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            panel1 = new System.Windows.Forms.Panel();
            btnExportToExcel = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            txtBalance = new System.Windows.Forms.TextBox();
            dgv1 = new System.Windows.Forms.DataGridView();
            DcSr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcTaxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcTaxableAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcSgstAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcCgstAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcIgstAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcCess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcTaxTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcTaxPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DcSaleOrPurchase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            lblBillsTo = new System.Windows.Forms.Label();
            lblBillsFrom = new System.Windows.Forms.Label();
            chlSeries = new System.Windows.Forms.CheckedListBox();
            lblSeries = new System.Windows.Forms.Label();
            chlSeriesPurchase = new System.Windows.Forms.CheckedListBox();
            lblSeriesPurchase = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(chlSeriesPurchase);
            panel1.Controls.Add(lblSeriesPurchase);
            panel1.Controls.Add(chlSeries);
            panel1.Controls.Add(lblSeries);
            panel1.Controls.Add(btnExportToExcel);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(txtBalance);
            panel1.Controls.Add(dgv1);
            panel1.Controls.Add(dtpBillsTo);
            panel1.Controls.Add(dtpBillsFrom);
            panel1.Controls.Add(lblBillsTo);
            panel1.Controls.Add(lblBillsFrom);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(984, 561);
            panel1.TabIndex = 0;
            // 
            // btnExportToExcel
            // 
            btnExportToExcel.BackColor = System.Drawing.Color.Silver;
            btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnExportToExcel.Image = (System.Drawing.Image)resources.GetObject("btnExportToExcel.Image");
            btnExportToExcel.Location = new System.Drawing.Point(935, 3);
            btnExportToExcel.Name = "btnExportToExcel";
            btnExportToExcel.Size = new System.Drawing.Size(35, 23);
            btnExportToExcel.TabIndex = 407;
            btnExportToExcel.UseVisualStyleBackColor = false;
            btnExportToExcel.Click += new System.EventHandler(btnExportToExcel_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(745, 535);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(90, 14);
            label1.TabIndex = 406;
            label1.Text = "TAX BALANCE";
            // 
            // txtBalance
            // 
            txtBalance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtBalance.Location = new System.Drawing.Point(841, 531);
            txtBalance.Name = "txtBalance";
            txtBalance.Size = new System.Drawing.Size(136, 23);
            txtBalance.TabIndex = 405;
            txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dgv1
            // 
            dgv1.AllowUserToAddRows = false;
            dgv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dgv1.ColumnHeadersHeight = 25;
            dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { DcSr, DcTaxName, DcTaxableAmt, DcSgstAmt, DcCgstAmt, DcIgstAmt, DcCess, DcTaxTotal, DcType, DcTaxPer, DcSaleOrPurchase });
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgv1.DefaultCellStyle = dataGridViewCellStyle9;
            dgv1.GridColor = System.Drawing.Color.Bisque;
            dgv1.Location = new System.Drawing.Point(3, 28);
            dgv1.Name = "dgv1";
            dgv1.ReadOnly = true;
            dgv1.RowHeadersWidth = 10;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dgv1.RowsDefaultCellStyle = dataGridViewCellStyle10;
            dgv1.Size = new System.Drawing.Size(974, 497);
            dgv1.TabIndex = 404;
            // 
            // DcSr
            // 
            DcSr.HeaderText = "Sr.";
            DcSr.Name = "DcSr";
            DcSr.ReadOnly = true;
            DcSr.Visible = false;
            DcSr.Width = 30;
            // 
            // DcTaxName
            // 
            DcTaxName.HeaderText = "TAX NAME";
            DcTaxName.Name = "DcTaxName";
            DcTaxName.ReadOnly = true;
            DcTaxName.Width = 200;
            // 
            // DcTaxableAmt
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DcTaxableAmt.DefaultCellStyle = dataGridViewCellStyle11;
            DcTaxableAmt.HeaderText = "TAXABLE AMT.";
            DcTaxableAmt.Name = "DcTaxableAmt";
            DcTaxableAmt.ReadOnly = true;
            DcTaxableAmt.Width = 145;
            // 
            // DcSgstAmt
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DcSgstAmt.DefaultCellStyle = dataGridViewCellStyle12;
            DcSgstAmt.HeaderText = "S-GST";
            DcSgstAmt.Name = "DcSgstAmt";
            DcSgstAmt.ReadOnly = true;
            DcSgstAmt.Width = 120;
            // 
            // DcCgstAmt
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DcCgstAmt.DefaultCellStyle = dataGridViewCellStyle13;
            DcCgstAmt.HeaderText = "C-GST ";
            DcCgstAmt.Name = "DcCgstAmt";
            DcCgstAmt.ReadOnly = true;
            DcCgstAmt.Width = 120;
            // 
            // DcIgstAmt
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DcIgstAmt.DefaultCellStyle = dataGridViewCellStyle14;
            DcIgstAmt.HeaderText = "I-GST";
            DcIgstAmt.Name = "DcIgstAmt";
            DcIgstAmt.ReadOnly = true;
            DcIgstAmt.Width = 120;
            // 
            // DcCess
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DcCess.DefaultCellStyle = dataGridViewCellStyle15;
            DcCess.HeaderText = "CESS";
            DcCess.Name = "DcCess";
            DcCess.ReadOnly = true;
            // 
            // DcTaxTotal
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DcTaxTotal.DefaultCellStyle = dataGridViewCellStyle16;
            DcTaxTotal.HeaderText = "TOTAL TAX";
            DcTaxTotal.Name = "DcTaxTotal";
            DcTaxTotal.ReadOnly = true;
            DcTaxTotal.Width = 140;
            // 
            // DcType
            // 
            DcType.HeaderText = "TYPE";
            DcType.Name = "DcType";
            DcType.ReadOnly = true;
            DcType.Visible = false;
            // 
            // DcTaxPer
            // 
            DcTaxPer.HeaderText = "GST %";
            DcTaxPer.Name = "DcTaxPer";
            DcTaxPer.ReadOnly = true;
            DcTaxPer.Visible = false;
            // 
            // DcSaleOrPurchase
            // 
            DcSaleOrPurchase.HeaderText = "Sale/Purchase";
            DcSaleOrPurchase.Name = "DcSaleOrPurchase";
            DcSaleOrPurchase.ReadOnly = true;
            DcSaleOrPurchase.Visible = false;
            // 
            // dtpBillsTo
            // 
            dtpBillsTo.CustomFormat = "";
            dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpBillsTo.Location = new System.Drawing.Point(606, 2);
            dtpBillsTo.Name = "dtpBillsTo";
            dtpBillsTo.Size = new System.Drawing.Size(100, 23);
            dtpBillsTo.TabIndex = 324;
            dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dtpBillsTo_KeyPress);
            // 
            // dtpBillsFrom
            // 
            dtpBillsFrom.CustomFormat = "";
            dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpBillsFrom.Location = new System.Drawing.Point(463, 2);
            dtpBillsFrom.Name = "dtpBillsFrom";
            dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
            dtpBillsFrom.TabIndex = 323;
            dtpBillsFrom.Value = new System.DateTime(2014, 4, 1, 0, 0, 0, 0);
            dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dtpBillsFrom_KeyPress);
            // 
            // lblBillsTo
            // 
            lblBillsTo.AutoSize = true;
            lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBillsTo.ForeColor = System.Drawing.Color.Black;
            lblBillsTo.Location = new System.Drawing.Point(572, 5);
            lblBillsTo.Name = "lblBillsTo";
            lblBillsTo.Size = new System.Drawing.Size(24, 14);
            lblBillsTo.TabIndex = 326;
            lblBillsTo.Text = "TO";
            // 
            // lblBillsFrom
            // 
            lblBillsFrom.AutoSize = true;
            lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBillsFrom.ForeColor = System.Drawing.Color.Black;
            lblBillsFrom.Location = new System.Drawing.Point(419, 5);
            lblBillsFrom.Name = "lblBillsFrom";
            lblBillsFrom.Size = new System.Drawing.Size(42, 14);
            lblBillsFrom.TabIndex = 325;
            lblBillsFrom.Text = "FROM";
            // 
            // chlSeries
            // 
            chlSeries.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chlSeries.FormattingEnabled = true;
            chlSeries.Location = new System.Drawing.Point(60, 3);
            chlSeries.Name = "chlSeries";
            chlSeries.Size = new System.Drawing.Size(118, 22);
            chlSeries.TabIndex = 430;
            chlSeries.ThreeDCheckBoxes = true;
            chlSeries.Visible = false;
            chlSeries.Enter += new System.EventHandler(chlSeries_Enter);
            chlSeries.Leave += new System.EventHandler(chlSeries_Leave);
            // 
            // lblSeries
            // 
            lblSeries.AutoSize = true;
            lblSeries.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSeries.ForeColor = System.Drawing.Color.Black;
            lblSeries.Location = new System.Drawing.Point(9, 6);
            lblSeries.Name = "lblSeries";
            lblSeries.Size = new System.Drawing.Size(41, 16);
            lblSeries.TabIndex = 429;
            lblSeries.Text = "SALE";
            lblSeries.Visible = false;
            // 
            // chlSeriesPurchase
            // 
            chlSeriesPurchase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chlSeriesPurchase.FormattingEnabled = true;
            chlSeriesPurchase.Location = new System.Drawing.Point(262, 4);
            chlSeriesPurchase.Name = "chlSeriesPurchase";
            chlSeriesPurchase.Size = new System.Drawing.Size(118, 22);
            chlSeriesPurchase.TabIndex = 432;
            chlSeriesPurchase.ThreeDCheckBoxes = true;
            chlSeriesPurchase.Visible = false;
            chlSeriesPurchase.Enter += new System.EventHandler(chlSeriesPurchase_Enter);
            chlSeriesPurchase.Layout += new System.Windows.Forms.LayoutEventHandler(chlSeriesPurchase_Layout);
            // 
            // lblSeriesPurchase
            // 
            lblSeriesPurchase.AutoSize = true;
            lblSeriesPurchase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSeriesPurchase.ForeColor = System.Drawing.Color.Black;
            lblSeriesPurchase.Location = new System.Drawing.Point(181, 7);
            lblSeriesPurchase.Name = "lblSeriesPurchase";
            lblSeriesPurchase.Size = new System.Drawing.Size(77, 16);
            lblSeriesPurchase.TabIndex = 431;
            lblSeriesPurchase.Text = "PURCHASE";
            lblSeriesPurchase.Visible = false;
            // 
            // frmTaxClubbingLocCen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(panel1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmTaxClubbingLocCen";
            this.Text = "GST SUMMARY";
            this.Load += new System.EventHandler(this.frmTaxClubbing_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
