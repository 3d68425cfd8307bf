using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace DRATAVIO
{
    partial class frmTptGrLrRegister
    {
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
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTptGrLrRegister));
			this.lblBillsTo = new System.Windows.Forms.Label();
			this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
			this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
			this.dgvList = new System.Windows.Forms.DataGridView();
			this.lblBillsFrom = new System.Windows.Forms.Label();
			this.cbType = new System.Windows.Forms.ComboBox();
			this.lblType = new System.Windows.Forms.Label();
			this.cbMode = new System.Windows.Forms.ComboBox();
			this.cbParty = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnExportToExcel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBillsTo
			// 
			this.lblBillsTo.AutoSize = true;
			this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBillsTo.ForeColor = System.Drawing.Color.Black;
			this.lblBillsTo.Location = new System.Drawing.Point(776, 35);
			this.lblBillsTo.Name = "lblBillsTo";
			this.lblBillsTo.Size = new System.Drawing.Size(25, 18);
			this.lblBillsTo.TabIndex = 7;
			this.lblBillsTo.Text = "To";
			// 
			// dtpBillsTo
			// 
			this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpBillsTo.Location = new System.Drawing.Point(809, 31);
			this.dtpBillsTo.Name = "dtpBillsTo";
			this.dtpBillsTo.Size = new System.Drawing.Size(121, 26);
			this.dtpBillsTo.TabIndex = 8;
			this.dtpBillsTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsTo_KeyDown);
			// 
			// dtpBillsFrom
			// 
			this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpBillsFrom.Location = new System.Drawing.Point(646, 31);
			this.dtpBillsFrom.Name = "dtpBillsFrom";
			this.dtpBillsFrom.Size = new System.Drawing.Size(124, 26);
			this.dtpBillsFrom.TabIndex = 6;
			this.dtpBillsFrom.Value = new System.DateTime(2014, 4, 1, 0, 0, 0, 0);
			// 
			// dgvList
			// 
			this.dgvList.AllowUserToAddRows = false;
			this.dgvList.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvList.ColumnHeadersHeight = 25;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvList.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvList.GridColor = System.Drawing.SystemColors.Control;
			this.dgvList.Location = new System.Drawing.Point(2, 64);
			this.dgvList.Name = "dgvList";
			this.dgvList.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvList.RowHeadersWidth = 10;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvList.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvList.Size = new System.Drawing.Size(928, 495);
			this.dgvList.TabIndex = 9;
			// 
			// lblBillsFrom
			// 
			this.lblBillsFrom.AutoSize = true;
			this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBillsFrom.ForeColor = System.Drawing.Color.Black;
			this.lblBillsFrom.Location = new System.Drawing.Point(591, 34);
			this.lblBillsFrom.Name = "lblBillsFrom";
			this.lblBillsFrom.Size = new System.Drawing.Size(48, 18);
			this.lblBillsFrom.TabIndex = 5;
			this.lblBillsFrom.Text = "From";
			// 
			// cbType
			// 
			this.cbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbType.BackColor = System.Drawing.Color.Linen;
			this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbType.FormattingEnabled = true;
			this.cbType.Items.AddRange(new object[] {
            "GR Without Challan",
            "GR Without Invoice",
            "GR With Challan",
            "GR With Invoice",
            "GR With Challan & Invoice",
            "GR Which Delivered"});
			this.cbType.Location = new System.Drawing.Point(288, 5);
			this.cbType.Name = "cbType";
			this.cbType.Size = new System.Drawing.Size(297, 26);
			this.cbType.TabIndex = 2;
			this.cbType.Leave += new System.EventHandler(this.cbType_Leave);
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblType.Location = new System.Drawing.Point(6, 5);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(43, 18);
			this.lblType.TabIndex = 0;
			this.lblType.Text = "Type";
			// 
			// cbMode
			// 
			this.cbMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbMode.BackColor = System.Drawing.Color.Linen;
			this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbMode.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbMode.FormattingEnabled = true;
			this.cbMode.Items.AddRange(new object[] {
            "GENERAL",
            "OWN VEHICLE"});
			this.cbMode.Location = new System.Drawing.Point(55, 4);
			this.cbMode.Name = "cbMode";
			this.cbMode.Size = new System.Drawing.Size(227, 26);
			this.cbMode.TabIndex = 1;
			this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
			// 
			// cbParty
			// 
			this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbParty.BackColor = System.Drawing.Color.Linen;
			this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbParty.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbParty.FormattingEnabled = true;
			this.cbParty.Items.AddRange(new object[] {
            "GENERAL",
            "OWN VEHICLE"});
			this.cbParty.Location = new System.Drawing.Point(55, 32);
			this.cbParty.Name = "cbParty";
			this.cbParty.Size = new System.Drawing.Size(530, 26);
			this.cbParty.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(6, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 18);
			this.label1.TabIndex = 3;
			this.label1.Text = "Party";
			// 
			// btnExportToExcel
			// 
			this.btnExportToExcel.BackColor = System.Drawing.Color.White;
			this.btnExportToExcel.FlatAppearance.BorderSize = 0;
			this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
			this.btnExportToExcel.Location = new System.Drawing.Point(891, -1);
			this.btnExportToExcel.Name = "btnExportToExcel";
			this.btnExportToExcel.Size = new System.Drawing.Size(39, 32);
			this.btnExportToExcel.TabIndex = 11;
			this.btnExportToExcel.UseVisualStyleBackColor = false;
			this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
			// 
			// frmTptGrLrRegister
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(934, 561);
			this.Controls.Add(this.btnExportToExcel);
			this.Controls.Add(this.cbParty);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbMode);
			this.Controls.Add(this.lblBillsTo);
			this.Controls.Add(this.dtpBillsTo);
			this.Controls.Add(this.dtpBillsFrom);
			this.Controls.Add(this.dgvList);
			this.Controls.Add(this.lblBillsFrom);
			this.Controls.Add(this.cbType);
			this.Controls.Add(this.lblType);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "frmTptGrLrRegister";
			this.Text = "GR / LR REGISTER";
			this.Load += new System.EventHandler(this.frmGrLrRegister_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmGrLrRegister_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private System.Windows.Forms.Label lblBillsTo;
		private System.Windows.Forms.DateTimePicker dtpBillsTo;
		private System.Windows.Forms.DateTimePicker dtpBillsFrom;
		private DataGridView dgvList;
		private System.Windows.Forms.Label lblBillsFrom;
		private ComboBox cbType;
		private Label lblType;
		private ComboBox cbMode;
		private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label label1;
		private Button btnExportToExcel;
    }
}
