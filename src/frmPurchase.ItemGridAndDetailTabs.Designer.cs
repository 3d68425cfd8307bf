using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Data.SqlClient;

using Microsoft.VisualBasic;

namespace DRATAVIO
{
    public partial class frmPurchase : System.Windows.Forms.Form, ICommon
    {
        /// <summary>
        /// All grid columns are read-only; vehicle and owner columns start hidden.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.DcQuantity.Width = 76;
            //
            // DcQty2
            //
            DataGridViewCellStyle cellStyle33 = new DataGridViewCellStyle();
            cellStyle33.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcQty2.DefaultCellStyle = cellStyle33;
            this.DcQty2.HeaderText = "Qty2";
            this.DcQty2.Name = "DcQty2";
            this.DcQty2.ReadOnly = true;
            this.DcQty2.Width = 58;
            //
            // DcDeal
            //
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcDeal.DefaultCellStyle = dataGridViewCellStyle4;
            this.DcDeal.HeaderText = "Deal";
            this.DcDeal.Name = "DcDeal";
            this.DcDeal.ReadOnly = true;
            this.DcDeal.Width = 58;
            //
            // DcDisc
            //
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcDisc.DefaultCellStyle = dataGridViewCellStyle5;
            this.DcDisc.HeaderText = "Disc.%";
            this.DcDisc.Name = "DcDisc";
            this.DcDisc.ReadOnly = true;
            this.DcDisc.Width = 64;
            //
            // DcMRP
            //
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcMRP.DefaultCellStyle = dataGridViewCellStyle6;
            this.DcMRP.HeaderText = "M.R.P.";
            this.DcMRP.Name = "DcMRP";
            this.DcMRP.ReadOnly = true;
            this.DcMRP.Width = 93;
            //
            // DcRates
            //
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcRates.DefaultCellStyle = dataGridViewCellStyle7;
            this.DcRates.HeaderText = "Rate";
            this.DcRates.Name = "DcRates";
            this.DcRates.ReadOnly = true;
            this.DcRates.Width = 91;
            //
            // DcAmt
            //
            DataGridViewCellStyle cellStyle30 = new DataGridViewCellStyle();
            cellStyle30.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcAmt.DefaultCellStyle = cellStyle30;
            this.DcAmt.HeaderText = "Amount";
            this.DcAmt.Name = "DcAmt";
            this.DcAmt.ReadOnly = true;
            this.DcAmt.Width = 88;
            //
            // DcTaxPer
            //
            this.DcTaxPer.HeaderText = "Tax %";
            this.DcTaxPer.Name = "DcTaxPer";
            this.DcTaxPer.ReadOnly = true;
            //
            // DcTaxAmt
            //
            this.DcTaxAmt.HeaderText = "Tax Amt.";
            this.DcTaxAmt.Name = "DcTaxAmt";
            this.DcTaxAmt.ReadOnly = true;
            //
            // DcExcisePer
            //
            this.DcExcisePer.HeaderText = "Excise %";
            this.DcExcisePer.Name = "DcExcisePer";
            this.DcExcisePer.ReadOnly = true;
            //
            // DcExciseAmt
            //
            this.DcExciseAmt.HeaderText = "Excise Amt";
            this.DcExciseAmt.Name = "DcExciseAmt";
            this.DcExciseAmt.ReadOnly = true;
            //
            // DcPrdCode
            //
            this.DcPrdCode.HeaderText = "ProdCode";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.ReadOnly = true;
            this.DcPrdCode.Visible = false;
            //
            // DcRemarks1
            //
            this.DcRemarks1.HeaderText = "Remarks1";
            this.DcRemarks1.Name = "DcRemarks1";
            this.DcRemarks1.ReadOnly = true;
            //
            // DcRemarks2
            //
            this.DcRemarks2.HeaderText = "Remarks2";
            this.DcRemarks2.Name = "DcRemarks2";
            this.DcRemarks2.ReadOnly = true;
            //
            // DcOrderNo
            //
            this.DcOrderNo.HeaderText = "Order No";
            this.DcOrderNo.Name = "DcOrderNo";
            this.DcOrderNo.ReadOnly = true;
            //
            // DcTaxOnAmt
            //
            this.DcTaxOnAmt.HeaderText = "TaxOnAmt";
            this.DcTaxOnAmt.Name = "DcTaxOnAmt";
            this.DcTaxOnAmt.ReadOnly = true;
            //
            // DcExcOnAmt
            //
            this.DcExcOnAmt.HeaderText = "ExcOnAmt";
            this.DcExcOnAmt.Name = "DcExcOnAmt";
            this.DcExcOnAmt.ReadOnly = true;
            //
            // DcBL
            //
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcBL.DefaultCellStyle = dataGridViewCellStyle8;
            this.DcBL.HeaderText = "BL";
            this.DcBL.Name = "DcBL";
            this.DcBL.ReadOnly = true;
            this.DcBL.Width = 70;
            //
            // DcLPL
            //
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcLPL.DefaultCellStyle = dataGridViewCellStyle9;
            this.DcLPL.HeaderText = "LPL";
            this.DcLPL.Name = "DcLPL";
            this.DcLPL.ReadOnly = true;
            this.DcLPL.Width = 70;
            //
            // DcMfgBy
            //
            this.DcMfgBy.HeaderText = "Mfg By";
            this.DcMfgBy.Name = "DcMfgBy";
            this.DcMfgBy.ReadOnly = true;
            //
            // DcMomentFee
            //
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcMomentFee.DefaultCellStyle = dataGridViewCellStyle10;
            this.DcMomentFee.HeaderText = "Moment Fee";
            this.DcMomentFee.Name = "DcMomentFee";
            this.DcMomentFee.ReadOnly = true;
            this.DcMomentFee.Width = 80;
            //
            // DcTradeRate
            //
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcTradeRate.DefaultCellStyle = dataGridViewCellStyle11;
            this.DcTradeRate.HeaderText = "Trade Rate";
            this.DcTradeRate.Name = "DcTradeRate";
            this.DcTradeRate.ReadOnly = true;
            //
            // DcVatType
            //
            this.DcVatType.HeaderText = "Trade/MRP";
            this.DcVatType.Name = "DcVatType";
            this.DcVatType.ReadOnly = true;
            //
            // DcStore
            //
            this.DcStore.HeaderText = "Store";
            this.DcStore.Name = "DcStore";
            this.DcStore.ReadOnly = true;
            //
            // DcFree
            //
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcFree.DefaultCellStyle = dataGridViewCellStyle12;
            this.DcFree.HeaderText = "Free";
            this.DcFree.Name = "DcFree";
            this.DcFree.ReadOnly = true;
            //
            // DcCategory
            //
            this.DcCategory.HeaderText = "Category";
            this.DcCategory.Name = "DcCategory";
            this.DcCategory.ReadOnly = true;
            //
            // DcDiscRs
            //
            this.DcDiscRs.HeaderText = "Disc(Rs.)";
            this.DcDiscRs.Name = "DcDiscRs";
            this.DcDiscRs.ReadOnly = true;
            //
            // DcQtyInBox
            //
            this.DcQtyInBox.HeaderText = "Qty In Box";
            this.DcQtyInBox.Name = "DcQtyInBox";
            this.DcQtyInBox.ReadOnly = true;
            //
            // DcSerNoReq
            //
            this.DcSerNoReq.HeaderText = "Serial No. Reqrd";
            this.DcSerNoReq.Name = "DcSerNoReq";
            this.DcSerNoReq.ReadOnly = true;
            //
            // DcCashDiscAmt
            //
            this.DcCashDiscAmt.HeaderText = "CashDiscAmt";
            this.DcCashDiscAmt.Name = "DcCashDiscAmt";
            this.DcCashDiscAmt.ReadOnly = true;
            //
            // DcOtherDiscAmt
            //
            this.DcOtherDiscAmt.HeaderText = "Other DiscAmt";
            this.DcOtherDiscAmt.Name = "DcOtherDiscAmt";
            this.DcOtherDiscAmt.ReadOnly = true;
            //
            // DcEntryType
            //
            this.DcEntryType.HeaderText = "TYPE";
            this.DcEntryType.Name = "DcEntryType";
            this.DcEntryType.ReadOnly = true;
            //
            // DcCessAmt
            //
            this.DcCessAmt.HeaderText = "CESS AMT";
            this.DcCessAmt.Name = "DcCessAmt";
            this.DcCessAmt.ReadOnly = true;
            // 
            // DcDisc2
            // 
            this.DcDisc2.HeaderText = "2-Dis.%";
            this.DcDisc2.Name = "DcDisc2";
            this.DcDisc2.ReadOnly = true;
            // 
            // DcDisc3
            // 
            this.DcDisc3.HeaderText = "3-Dis.%";
            this.DcDisc3.Name = "DcDisc3";
            this.DcDisc3.ReadOnly = true;
            // 
            // DcEngineNo
            // 
            this.DcEngineNo.HeaderText = "Engine No.";
            this.DcEngineNo.Name = "DcEngineNo";
            this.DcEngineNo.ReadOnly = true;
            this.DcEngineNo.Visible = false;
            // 
            // DcChesisNo
            // 
            this.DcChesisNo.HeaderText = "Chesis No";
            this.DcChesisNo.Name = "DcChesisNo";
            this.DcChesisNo.ReadOnly = true;
            this.DcChesisNo.Visible = false;
            // 
            // DcInsuranceNo
            // 
            this.DcInsuranceNo.HeaderText = "Insurance No.";
            this.DcInsuranceNo.Name = "DcInsuranceNo";
            this.DcInsuranceNo.ReadOnly = true;
            this.DcInsuranceNo.Visible = false;
            // 
            // DcPermitNo
            // 
            this.DcPermitNo.HeaderText = "Permit No.";
            this.DcPermitNo.Name = "DcPermitNo";
            this.DcPermitNo.ReadOnly = true;
            this.DcPermitNo.Visible = false;
            // 
            // DcPermitValidUpto
            // 
            this.DcPermitValidUpto.HeaderText = "Permit Valid Upto";
            this.DcPermitValidUpto.Name = "DcPermitValidUpto";
            this.DcPermitValidUpto.ReadOnly = true;
            this.DcPermitValidUpto.Visible = false;
            // 
            // DcPollutionCertificateNo
            // 
            this.DcPollutionCertificateNo.HeaderText = "Pollu. Certi. No.";
            this.DcPollutionCertificateNo.Name = "DcPollutionCertificateNo";
            this.DcPollutionCertificateNo.ReadOnly = true;
            this.DcPollutionCertificateNo.Visible = false;
            // 
            // DcOwnerName
            // 
            this.DcOwnerName.HeaderText = "Owner Name";
            this.DcOwnerName.Name = "DcOwnerName";
            this.DcOwnerName.ReadOnly = true;
            this.DcOwnerName.Visible = false;
            // 
            // DcOwnerIdNo
            // 
            this.DcOwnerIdNo.HeaderText = "Owner Id No.";
            this.DcOwnerIdNo.Name = "DcOwnerIdNo";
            this.DcOwnerIdNo.ReadOnly = true;
            this.DcOwnerIdNo.Visible = false;
            // 
            // DcAadharNo
            // 
            this.DcAadharNo.HeaderText = "Aadhar No.";
            this.DcAadharNo.Name = "DcAadharNo";
            this.DcAadharNo.ReadOnly = true;
            this.DcAadharNo.Visible = false;
            // 
            // DcDLNo
            // 
            this.DcDLNo.HeaderText = "D.L. No.";
            this.DcDLNo.Name = "DcDLNo";
            this.DcDLNo.ReadOnly = true;
            this.DcDLNo.Visible = false;
            // 
            // DcOwnerSrNo
            // 
            this.DcOwnerSrNo.HeaderText = "Sr.No. Owner";
            this.DcOwnerSrNo.Name = "DcOwnerSrNo";
            this.DcOwnerSrNo.ReadOnly = true;
            this.DcOwnerSrNo.Visible = false;
            // 
            // DcMeterReading
            // 
            this.DcMeterReading.HeaderText = "Meter Reading";
            this.DcMeterReading.Name = "DcMeterReading";
            this.DcMeterReading.ReadOnly = true;
            this.DcMeterReading.Visible = false;
            // 
            // DcInsuranceValidUpto
            // 
            this.DcInsuranceValidUpto.HeaderText = "Insu. Valid Upto";
            this.DcInsuranceValidUpto.Name = "DcInsuranceValidUpto";
            this.DcInsuranceValidUpto.ReadOnly = true;
            this.DcInsuranceValidUpto.Visible = false;
            // 
            // DcMakeYear
            // 
            this.DcMakeYear.HeaderText = "Make Year";
            this.DcMakeYear.Name = "DcMakeYear";
            this.DcMakeYear.ReadOnly = true;
            this.DcMakeYear.Visible = false;
            // 
            // DcColor
            // 
            this.DcColor.HeaderText = "Color";
            this.DcColor.Name = "DcColor";
            this.DcColor.ReadOnly = true;
            this.DcColor.Visible = false;
            // 
            // DcDateOfSale
            // 
            this.DcDateOfSale.HeaderText = "Date of Sale";
            this.DcDateOfSale.Name = "DcDateOfSale";
            this.DcDateOfSale.ReadOnly = true;
            //
            // dgvProductDetails
            //
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.AllowUserToDeleteRows = false;
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            dataGridViewCellStyle20.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle20.ForeColor = Color.Black;
            dataGridViewCellStyle20.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle20.SelectionForeColor = Color.Black;
            this.dgvProductDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvProductDetails.BackgroundColor = Color.WhiteSmoke;
            DataGridViewCellStyle rowBoldPrdFont = new DataGridViewCellStyle();
            rowBoldPrdFont.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowBoldPrdFont.BackColor = Color.FromArgb(49, 41, 192);
            rowBoldPrdFont.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            rowBoldPrdFont.ForeColor = SystemColors.WindowText;
            rowBoldPrdFont.SelectionBackColor = SystemColors.Highlight;
            rowBoldPrdFont.SelectionForeColor = SystemColors.HighlightText;
            rowBoldPrdFont.WrapMode = DataGridViewTriState.True;
            this.dgvProductDetails.ColumnHeadersDefaultCellStyle = rowBoldPrdFont;
            this.dgvProductDetails.ColumnHeadersHeight = 25;
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle21.Font = new Font("Verdana", (float)9.75, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = Color.White;
            dataGridViewCellStyle21.SelectionBackColor = Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = Color.White;
            dataGridViewCellStyle21.WrapMode = DataGridViewTriState.False;
            this.dgvProductDetails.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvProductDetails.GridColor = Color.White;
            this.dgvProductDetails.Location = new Point(12, 157);
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.ReadOnly = true;
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.ActiveCaptionText;
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvProductDetails.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvProductDetails.RowHeadersWidth = 10;
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            dataGridViewCellStyle18.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle18.Font = new Font("Verdana", (float)9.75, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = Color.Black;
            dataGridViewCellStyle18.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle18.SelectionForeColor = Color.Black;
            this.dgvProductDetails.RowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvProductDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductDetails.Size = new System.Drawing.Size(493, 228);
            this.dgvProductDetails.TabIndex = 8;
            this.dgvProductDetails.RowEnter += new DataGridViewCellEventHandler(this.dgvProductDetails_RowEnter);
            this.dgvProductDetails.KeyDown += new KeyEventHandler(this.dgvProductDetails_KeyDown);
            this.dgvProductDetails.KeyPress += new KeyPressEventHandler(this.dgvProductDetails_KeyPress);
            //
            //label4
            //
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.FromArgb(255, 255, 192);
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Font = new Font("Verdana", (float)11.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.DarkBlue;
            this.label4.Location = new Point(14, 657);
            this.label4.Name = "label4";
            this.label4.Size = new Size(1035, 20);
            this.label4.TabIndex = 728;
            this.label4.Text = "Help : Ctrl+S - SAVE, Ctrl+X - CLOSE, Ctrl+M - UPDATE, Ctrl+D - DELETE, Ctrl+L - LIST (Last Bills), Ctrl+P - PRINT, Ctrl+R - Remove Item";
            //
            // tabConProdDetails
            //
            this.tabConProdDetails.Controls.Add(this.tbPgMain);
            this.tabConProdDetails.Controls.Add(this.tbPgRemarks);
            this.tabConProdDetails.Controls.Add(this.tbPgBatchSave);
            this.tabConProdDetails.Font = new Font("Verdana", (float)9.75, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabConProdDetails.HotTrack = true;
            this.tabConProdDetails.Location = new Point(505, 173);
            this.tabConProdDetails.Name = "tabConProdDetails";
            this.tabConProdDetails.SelectedIndex = 0;
            this.tabConProdDetails.Size = new Size(561, 280);
            this.tabConProdDetails.TabIndex = 730;
            this.tabConProdDetails.KeyDown += new KeyEventHandler(this.tabConProdDetails_KeyDown);
            //
            // tbPgMain
            //
            this.tbPgMain.BackColor = Color.FromArgb(128, 128, 255);
            this.tbPgMain.BorderStyle = BorderStyle.FixedSingle;
            this.tbPgMain.Controls.Add(this.label35);
            this.tbPgMain.Controls.Add(this.lblProdRemark2);
            this.tbPgMain.Controls.Add(this.lblDaysBalance);
            this.tbPgMain.Controls.Add(this.txtDaysBalance);
            this.tbPgMain.Controls.Add(this.lblDateOfSale);
            this.tbPgMain.Controls.Add(this.lblShelfLife);
            this.tbPgMain.Controls.Add(this.txtShelfLife);
            this.tbPgMain.Controls.Add(this.dtpSaleDateForRepl);
            this.tbPgMain.Controls.Add(this.lblDisc3Per);
            this.tbPgMain.Controls.Add(this.txtDisc3Per);
            this.tbPgMain.Controls.Add(this.lblDisc2Per);
            this.tbPgMain.Controls.Add(this.txtDisc2Per);
            this.tbPgMain.Controls.Add(this.lblProdOrderNo);
            this.tbPgMain.Controls.Add(this.txtProdOrderNo);
            this.tbPgMain.Controls.Add(this.txtTradeRate);
            this.tbPgMain.Controls.Add(this.lblDiscInRs);
            this.tbPgMain.Controls.Add(this.txtDiscInRs);
            this.tbPgMain.Controls.Add(this.lblSaleRate);
            this.tbPgMain.Controls.Add(this.txtProdRemark1);
            this.tbPgMain.Controls.Add(this.cbStore);
            this.tbPgMain.Controls.Add(this.txtProdRemark2);
            this.tbPgMain.Controls.Add(this.lblStore);
            this.tbPgMain.Controls.Add(this.lblProdTax);
            this.tbPgMain.Controls.Add(this.cbMfgBy);
            this.tbPgMain.Controls.Add(this.lblProdExcise);
            this.tbPgMain.Controls.Add(this.lblMfgBy);
            this.tbPgMain.Controls.Add(this.txtProductExcise);
            this.tbPgMain.Controls.Add(this.cbExciseMRPType);
            this.tbPgMain.Controls.Add(this.txtProductTax);
            this.tbPgMain.Controls.Add(this.cbExciseOn);
            this.tbPgMain.Controls.Add(this.lblProdRemark);
            this.tbPgMain.Controls.Add(this.cbTaxOn);
            this.tbPgMain.Controls.Add(this.cbProductTax);
            this.tbPgMain.Controls.Add(this.cbTaxMrpType);
            this.tbPgMain.Controls.Add(this.cbProductExcise);
            this.tbPgMain.Font = new Font("Verdana", (float)9.75, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tbPgMain.ForeColor = Color.Black;
            this.tbPgMain.Location = new Point(4, 25);
            this.tbPgMain.Name = "tbPgMain";
            this.tbPgMain.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgMain.Size = new Size(553, 251);
            this.tbPgMain.TabIndex = 0;
            this.tbPgMain.Text = "PRODUCT DETAILS";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label35.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(105, 224);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(312, 14);
            this.label35.TabIndex = 378;
            this.label35.Text = "PgDown - For Skip this, Esc - for Back on Rate";
            // 
            // lblProdRemark2
            // 
            this.lblProdRemark2.AutoSize = true;
            this.lblProdRemark2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProdRemark2.Location = new System.Drawing.Point(3, 200);
            this.lblProdRemark2.Name = "lblProdRemark2";
            this.lblProdRemark2.Size = new System.Drawing.Size(80, 16);
            this.lblProdRemark2.TabIndex = 377;
            this.lblProdRemark2.Text = "Remarks2";
            // 
            // lblDaysBalance
            // 
            this.lblDaysBalance.AutoSize = true;
            this.lblDaysBalance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDaysBalance.Location = new System.Drawing.Point(388, 149);
            this.lblDaysBalance.Name = "lblDaysBalance";
            this.lblDaysBalance.Size = new System.Drawing.Size(80, 16);
            this.lblDaysBalance.TabIndex = 376;
            this.lblDaysBalance.Text = "Day\'s Bal.";
            this.lblDaysBalance.Visible = false;
            // 
            // txtDaysBalance
            // 
            this.txtDaysBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDaysBalance.Enabled = false;
            this.txtDaysBalance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDaysBalance.ForeColor = System.Drawing.Color.Black;
            this.txtDaysBalance.Location = new System.Drawing.Point(473, 145);
            this.txtDaysBalance.MaxLength = 5;
            this.txtDaysBalance.Name = "txtDaysBalance";
            this.txtDaysBalance.Size = new System.Drawing.Size(72, 23);
            this.txtDaysBalance.TabIndex = 31;
            this.txtDaysBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDaysBalance.Visible = false;
            // 
            // lblDateOfSale
            // 
            this.lblDateOfSale.AutoSize = true;
            this.lblDateOfSale.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateOfSale.Location = new System.Drawing.Point(173, 149);
            this.lblDateOfSale.Name = "lblDateOfSale";
            this.lblDateOfSale.Size = new System.Drawing.Size(95, 16);
            this.lblDateOfSale.TabIndex = 374;
            this.lblDateOfSale.Text = "Date of Sale";
            this.lblDateOfSale.Visible = false;
            // 
            // lblShelfLife
            // 
            this.lblShelfLife.AutoSize = true;
            this.lblShelfLife.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShelfLife.Location = new System.Drawing.Point(4, 149);
            this.lblShelfLife.Name = "lblShelfLife";
            this.lblShelfLife.Size = new System.Drawing.Size(74, 16);
            this.lblShelfLife.TabIndex = 373;
            this.lblShelfLife.Text = "Shelf Life";
            // 
            // txtShelfLife
            // 
            this.txtShelfLife.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShelfLife.Enabled = false;
            this.txtShelfLife.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShelfLife.ForeColor = System.Drawing.Color.Black;
            this.txtShelfLife.Location = new System.Drawing.Point(82, 145);
            this.txtShelfLife.MaxLength = 5;
            this.txtShelfLife.Name = "txtShelfLife";
            this.txtShelfLife.Size = new System.Drawing.Size(86, 23);
            this.txtShelfLife.TabIndex = 29;
            this.txtShelfLife.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dtpSaleDateForRepl
            // 
            this.dtpSaleDateForRepl.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSaleDateForRepl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSaleDateForRepl.Location = new System.Drawing.Point(274, 145);
            this.dtpSaleDateForRepl.Name = "dtpSaleDateForRepl";
            this.dtpSaleDateForRepl.Size = new System.Drawing.Size(105, 23);
            this.dtpSaleDateForRepl.TabIndex = 30;
            this.dtpSaleDateForRepl.Visible = false;
            this.dtpSaleDateForRepl.ValueChanged += new System.EventHandler(this.dtpSaleDateForRepl_ValueChanged);
            this.dtpSaleDateForRepl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpSaleDateForRepl_KeyDown);
            this.dtpSaleDateForRepl.Leave += new System.EventHandler(this.dtpSaleDateForRepl_Leave);
            // 
            // lblDisc3Per
            // 
            this.lblDisc3Per.AutoSize = true;
            this.lblDisc3Per.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisc3Per.Location = new System.Drawing.Point(173, 11);
            this.lblDisc3Per.Name = "lblDisc3Per";
            this.lblDisc3Per.Size = new System.Drawing.Size(76, 16);
            this.lblDisc3Per.TabIndex = 371;
            this.lblDisc3Per.Text = "3-Disc.%";
            // 
            // txtDisc3Per
            // 
            this.txtDisc3Per.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisc3Per.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisc3Per.ForeColor = System.Drawing.Color.Black;
            this.txtDisc3Per.Location = new System.Drawing.Point(251, 8);
            this.txtDisc3Per.MaxLength = 5;
            this.txtDisc3Per.Name = "txtDisc3Per";
            this.txtDisc3Per.Size = new System.Drawing.Size(86, 23);
            this.txtDisc3Per.TabIndex = 370;
            this.txtDisc3Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisc3Per.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDisc3Per_KeyDown);
            this.txtDisc3Per.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtDisc3Per.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lblDisc2Per
            // 
            this.lblDisc2Per.AutoSize = true;
            this.lblDisc2Per.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisc2Per.Location = new System.Drawing.Point(4, 12);
            this.lblDisc2Per.Name = "lblDisc2Per";
            this.lblDisc2Per.Size = new System.Drawing.Size(76, 16);
            this.lblDisc2Per.TabIndex = 369;
            this.lblDisc2Per.Text = "2-Disc.%";
            // 
            // txtDisc2Per
            // 
            this.txtDisc2Per.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisc2Per.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisc2Per.ForeColor = System.Drawing.Color.Black;
            this.txtDisc2Per.Location = new System.Drawing.Point(82, 8);
            this.txtDisc2Per.MaxLength = 5;
            this.txtDisc2Per.Name = "txtDisc2Per";
            this.txtDisc2Per.Size = new System.Drawing.Size(86, 23);
            this.txtDisc2Per.TabIndex = 368;
            this.txtDisc2Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisc2Per.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDisc2Per_KeyDown);
            this.txtDisc2Per.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtDisc2Per.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lblProdOrderNo
            // 
            this.lblProdOrderNo.AutoSize = true;
            this.lblProdOrderNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProdOrderNo.Location = new System.Drawing.Point(264, 39);
            this.lblProdOrderNo.Name = "lblProdOrderNo";
            this.lblProdOrderNo.Size = new System.Drawing.Size(72, 16);
            this.lblProdOrderNo.TabIndex = 357;
            this.lblProdOrderNo.Text = "Order No";
            // 
            // txtProdOrderNo
            // 
            this.txtProdOrderNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProdOrderNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProdOrderNo.ForeColor = System.Drawing.Color.Black;
            this.txtProdOrderNo.Location = new System.Drawing.Point(344, 35);
            this.txtProdOrderNo.MaxLength = 20;
            this.txtProdOrderNo.Name = "txtProdOrderNo";
            this.txtProdOrderNo.Size = new System.Drawing.Size(201, 23);
            this.txtProdOrderNo.TabIndex = 356;
            this.txtProdOrderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProdOrderNo_KeyDown);
            // 
            // txtTradeRate
            // 
            this.txtTradeRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTradeRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTradeRate.ForeColor = System.Drawing.Color.Black;
            this.txtTradeRate.Location = new System.Drawing.Point(82, 35);
            this.txtTradeRate.MaxLength = 10;
            this.txtTradeRate.Name = "txtTradeRate";
            this.txtTradeRate.Size = new System.Drawing.Size(171, 23);
            this.txtTradeRate.TabIndex = 19;
            this.txtTradeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTradeRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTradeRate_KeyDown);
            this.txtTradeRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTradeRate_KeyPress);
            this.txtTradeRate.Leave += new System.EventHandler(this.txtTradeRate_Leave);
            // 
            // lblDiscInRs
            // 
            this.lblDiscInRs.AutoSize = true;
            this.lblDiscInRs.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscInRs.Location = new System.Drawing.Point(343, 12);
            this.lblDiscInRs.Name = "lblDiscInRs";
            this.lblDiscInRs.Size = new System.Drawing.Size(79, 16);
            this.lblDiscInRs.TabIndex = 355;
            this.lblDiscInRs.Text = "Disc.(Rs.)";
            // 
            // txtDiscInRs
            // 
            this.txtDiscInRs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiscInRs.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscInRs.ForeColor = System.Drawing.Color.Black;
            this.txtDiscInRs.Location = new System.Drawing.Point(430, 8);
            this.txtDiscInRs.MaxLength = 10;
            this.txtDiscInRs.Name = "txtDiscInRs";
            this.txtDiscInRs.Size = new System.Drawing.Size(115, 23);
            this.txtDiscInRs.TabIndex = 20;
            this.txtDiscInRs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscInRs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiscInRs_KeyDown);
            this.txtDiscInRs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscInRs_KeyPress);
            this.txtDiscInRs.Leave += new System.EventHandler(this.txtDiscInRs_Leave);
            //
            // tbPgRemarks
            //
            this.tbPgRemarks.BackColor = Color.FromArgb(128, 128, 255);
            this.tbPgRemarks.Controls.Add(this.cbOwnerName);
            this.tbPgRemarks.Controls.Add(this.txtColor);
            this.tbPgRemarks.Controls.Add(this.label33);
            this.tbPgRemarks.Controls.Add(this.txtMakeYear);
            this.tbPgRemarks.Controls.Add(this.label32);
            this.tbPgRemarks.Controls.Add(this.label31);
            this.tbPgRemarks.Controls.Add(this.dtpInsuranceValidUpto);
            this.tbPgRemarks.Controls.Add(this.txtMeterReading);
            this.tbPgRemarks.Controls.Add(this.label30);
            this.tbPgRemarks.Controls.Add(this.txtSrNoOfOwner);
            this.tbPgRemarks.Controls.Add(this.label24);
            this.tbPgRemarks.Controls.Add(this.txtIdNo);
            this.tbPgRemarks.Controls.Add(this.label23);
            this.tbPgRemarks.Controls.Add(this.label22);
            this.tbPgRemarks.Controls.Add(this.dtpPermitValidUpto);
            this.tbPgRemarks.Controls.Add(this.txtDLNo);
            this.tbPgRemarks.Controls.Add(this.label21);
            this.tbPgRemarks.Controls.Add(this.txtAadharNo);
            this.tbPgRemarks.Controls.Add(this.label20);
            this.tbPgRemarks.Controls.Add(this.label19);
            this.tbPgRemarks.Controls.Add(this.txtPolluCertifNo);
            this.tbPgRemarks.Controls.Add(this.label18);
            this.tbPgRemarks.Controls.Add(this.txtPermitNo);
            this.tbPgRemarks.Controls.Add(this.label17);
            this.tbPgRemarks.Controls.Add(this.txtInsuranceNo);
            this.tbPgRemarks.Controls.Add(this.label14);
            this.tbPgRemarks.Controls.Add(this.txtChesisNo);
            this.tbPgRemarks.Controls.Add(this.label13);
            this.tbPgRemarks.Controls.Add(this.txtEngineNo);
            this.tbPgRemarks.Controls.Add(this.label12);
            this.tbPgRemarks.Location = new Point(4, 25);
            this.tbPgRemarks.Name = "tbPgRemarks";
            this.tbPgRemarks.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgRemarks.Size = new Size(553, 251);
            this.tbPgRemarks.TabIndex = 1;
            this.tbPgRemarks.Text = "REMARKS";
            // 
            // cbOwnerName
            // 
            this.cbOwnerName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbOwnerName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbOwnerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOwnerName.DropDownWidth = 200;
            this.cbOwnerName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOwnerName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOwnerName.ForeColor = System.Drawing.Color.Blue;
            this.cbOwnerName.FormattingEnabled = true;
            this.cbOwnerName.Location = new System.Drawing.Point(115, 151);
            this.cbOwnerName.Name = "cbOwnerName";
            this.cbOwnerName.Size = new System.Drawing.Size(193, 22);
            this.cbOwnerName.TabIndex = 351;
            this.cbOwnerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbOwnerName_KeyDown);
            // 
            // txtColor
            // 
            this.txtColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtColor.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtColor.ForeColor = System.Drawing.Color.Blue;
            this.txtColor.Location = new System.Drawing.Point(462, 34);
            this.txtColor.MaxLength = 20;
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(88, 23);
            this.txtColor.TabIndex = 349;
            this.txtColor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtColor_KeyDown);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(413, 37);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(46, 16);
            this.label33.TabIndex = 350;
            this.label33.Text = "Color";
            // 
            // txtMakeYear
            // 
            this.txtMakeYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMakeYear.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMakeYear.ForeColor = System.Drawing.Color.Blue;
            this.txtMakeYear.Location = new System.Drawing.Point(399, 124);
            this.txtMakeYear.MaxLength = 4;
            this.txtMakeYear.Name = "txtMakeYear";
            this.txtMakeYear.Size = new System.Drawing.Size(151, 23);
            this.txtMakeYear.TabIndex = 347;
            this.txtMakeYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMakeYear_KeyDown);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(310, 124);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(84, 16);
            this.label32.TabIndex = 348;
            this.label32.Text = "Make Year";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(310, 67);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(82, 16);
            this.label31.TabIndex = 346;
            this.label31.Text = "Valid Upto";
            // 
            // dtpInsuranceValidUpto
            // 
            this.dtpInsuranceValidUpto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpInsuranceValidUpto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInsuranceValidUpto.Location = new System.Drawing.Point(399, 64);
            this.dtpInsuranceValidUpto.Name = "dtpInsuranceValidUpto";
            this.dtpInsuranceValidUpto.Size = new System.Drawing.Size(151, 23);
            this.dtpInsuranceValidUpto.TabIndex = 345;
            this.dtpInsuranceValidUpto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpInsuranceValidUpto_KeyDown);
            // 
            // txtMeterReading
            // 
            this.txtMeterReading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMeterReading.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeterReading.ForeColor = System.Drawing.Color.Blue;
            this.txtMeterReading.Location = new System.Drawing.Point(314, 34);
            this.txtMeterReading.MaxLength = 10;
            this.txtMeterReading.Name = "txtMeterReading";
            this.txtMeterReading.Size = new System.Drawing.Size(98, 23);
            this.txtMeterReading.TabIndex = 343;
            this.txtMeterReading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMeterReading_KeyDown);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(261, 37);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(50, 16);
            this.label30.TabIndex = 344;
            this.label30.Text = "Meter";
            // 
            // txtSrNoOfOwner
            // 
            this.txtSrNoOfOwner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSrNoOfOwner.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSrNoOfOwner.ForeColor = System.Drawing.Color.Blue;
            this.txtSrNoOfOwner.Location = new System.Drawing.Point(445, 5);
            this.txtSrNoOfOwner.MaxLength = 5;
            this.txtSrNoOfOwner.Name = "txtSrNoOfOwner";
            this.txtSrNoOfOwner.Size = new System.Drawing.Size(105, 23);
            this.txtSrNoOfOwner.TabIndex = 341;
            this.txtSrNoOfOwner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSrNoOfOwner_KeyDown);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(310, 8);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(125, 16);
            this.label24.TabIndex = 342;
            this.label24.Text = "Sr. No. of Owner";
            // 
            // txtIdNo
            // 
            this.txtIdNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIdNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdNo.ForeColor = System.Drawing.Color.Blue;
            this.txtIdNo.Location = new System.Drawing.Point(399, 151);
            this.txtIdNo.MaxLength = 50;
            this.txtIdNo.Name = "txtIdNo";
            this.txtIdNo.Size = new System.Drawing.Size(151, 23);
            this.txtIdNo.TabIndex = 339;
            this.txtIdNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIdNo_KeyDown);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(311, 153);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(52, 16);
            this.label23.TabIndex = 340;
            this.label23.Text = "ID No.";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(310, 95);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(82, 16);
            this.label22.TabIndex = 338;
            this.label22.Text = "Valid Upto";
            // 
            // dtpPermitValidUpto
            // 
            this.dtpPermitValidUpto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpPermitValidUpto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPermitValidUpto.Location = new System.Drawing.Point(399, 95);
            this.dtpPermitValidUpto.Name = "dtpPermitValidUpto";
            this.dtpPermitValidUpto.Size = new System.Drawing.Size(151, 23);
            this.dtpPermitValidUpto.TabIndex = 337;
            this.dtpPermitValidUpto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpPermitValidUpto_KeyDown);
            // 
            // txtDLNo
            // 
            this.txtDLNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDLNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDLNo.ForeColor = System.Drawing.Color.Blue;
            this.txtDLNo.Location = new System.Drawing.Point(399, 178);
            this.txtDLNo.MaxLength = 50;
            this.txtDLNo.Name = "txtDLNo";
            this.txtDLNo.Size = new System.Drawing.Size(151, 23);
            this.txtDLNo.TabIndex = 335;
            this.txtDLNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDLNo_KeyDown);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(310, 181);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 16);
            this.label21.TabIndex = 336;
            this.label21.Text = "D. L. No.";
            // 
            // txtAadharNo
            // 
            this.txtAadharNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAadharNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAadharNo.ForeColor = System.Drawing.Color.Blue;
            this.txtAadharNo.Location = new System.Drawing.Point(116, 178);
            this.txtAadharNo.MaxLength = 50;
            this.txtAadharNo.Name = "txtAadharNo";
            this.txtAadharNo.Size = new System.Drawing.Size(193, 23);
            this.txtAadharNo.TabIndex = 333;
            this.txtAadharNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAadharNo_KeyDown);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(6, 180);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(88, 16);
            this.label20.TabIndex = 334;
            this.label20.Text = "Aadhar No.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(6, 153);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(101, 16);
            this.label19.TabIndex = 332;
            this.label19.Text = "Owner Name";
            // 
            // txtPolluCertifNo
            // 
            this.txtPolluCertifNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPolluCertifNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPolluCertifNo.ForeColor = System.Drawing.Color.Blue;
            this.txtPolluCertifNo.Location = new System.Drawing.Point(115, 122);
            this.txtPolluCertifNo.MaxLength = 50;
            this.txtPolluCertifNo.Name = "txtPolluCertifNo";
            this.txtPolluCertifNo.Size = new System.Drawing.Size(193, 23);
            this.txtPolluCertifNo.TabIndex = 329;
            this.txtPolluCertifNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPolluCertifNo_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(5, 124);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(105, 16);
            this.label18.TabIndex = 330;
            this.label18.Text = "Pollu.Certific.";
            // 
            // txtPermitNo
            // 
            this.txtPermitNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPermitNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPermitNo.ForeColor = System.Drawing.Color.Blue;
            this.txtPermitNo.Location = new System.Drawing.Point(115, 93);
            this.txtPermitNo.MaxLength = 50;
            this.txtPermitNo.Name = "txtPermitNo";
            this.txtPermitNo.Size = new System.Drawing.Size(193, 23);
            this.txtPermitNo.TabIndex = 327;
            this.txtPermitNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPermitNo_KeyDown);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(5, 95);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(84, 16);
            this.label17.TabIndex = 328;
            this.label17.Text = "Permit No.";
            // 
            // txtInsuranceNo
            // 
            this.txtInsuranceNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInsuranceNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInsuranceNo.ForeColor = System.Drawing.Color.Blue;
            this.txtInsuranceNo.Location = new System.Drawing.Point(115, 64);
            this.txtInsuranceNo.MaxLength = 50;
            this.txtInsuranceNo.Name = "txtInsuranceNo";
            this.txtInsuranceNo.Size = new System.Drawing.Size(193, 23);
            this.txtInsuranceNo.TabIndex = 325;
            this.txtInsuranceNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInsuranceNo_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(5, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(109, 16);
            this.label14.TabIndex = 326;
            this.label14.Text = "Insurance No.";
            // 
            // txtChesisNo
            // 
            this.txtChesisNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChesisNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChesisNo.ForeColor = System.Drawing.Color.Blue;
            this.txtChesisNo.Location = new System.Drawing.Point(64, 35);
            this.txtChesisNo.MaxLength = 50;
            this.txtChesisNo.Name = "txtChesisNo";
            this.txtChesisNo.Size = new System.Drawing.Size(193, 23);
            this.txtChesisNo.TabIndex = 323;
            this.txtChesisNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChesisNo_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(5, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 16);
            this.label13.TabIndex = 324;
            this.label13.Text = "Chasis ";
            // 
            // txtEngineNo
            // 
            this.txtEngineNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEngineNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEngineNo.ForeColor = System.Drawing.Color.Blue;
            this.txtEngineNo.Location = new System.Drawing.Point(115, 6);
            this.txtEngineNo.MaxLength = 50;
            this.txtEngineNo.Name = "txtEngineNo";
            this.txtEngineNo.Size = new System.Drawing.Size(193, 23);
            this.txtEngineNo.TabIndex = 321;
            this.txtEngineNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEngineNo_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(5, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 16);
            this.label12.TabIndex = 322;
            this.label12.Text = "Engine No.";
            //
            // tbPgBatchSave
            //
            this.tbPgBatchSave.BackColor = Color.FromArgb(128, 128, 255);
            this.tbPgBatchSave.Controls.Add(this.label49);
            this.tbPgBatchSave.Controls.Add(this.btnUpdateRateDiscForBatch);
            this.tbPgBatchSave.Controls.Add(this.label46);
            this.tbPgBatchSave.Controls.Add(this.label47);
            this.tbPgBatchSave.Controls.Add(this.txtMarginVsMrpAfterDisc);
            this.tbPgBatchSave.Controls.Add(this.label48);
            this.tbPgBatchSave.Controls.Add(this.txtMarginVsSaleRateAfterDisc);
            this.tbPgBatchSave.Controls.Add(this.label45);
            this.tbPgBatchSave.Controls.Add(this.label44);
            this.tbPgBatchSave.Controls.Add(this.txtMarginVsMrp);
            this.tbPgBatchSave.Controls.Add(this.label41);
            this.tbPgBatchSave.Controls.Add(this.txtMarginVsSaleRate);
            this.tbPgBatchSave.Controls.Add(this.label42);
            this.tbPgBatchSave.Controls.Add(this.txtSaleDiscPerForBatch);
            this.tbPgBatchSave.Controls.Add(this.label43);
            this.tbPgBatchSave.Controls.Add(this.txtSaleRateForBatch);
            this.tbPgBatchSave.Controls.Add(this.label40);
            this.tbPgBatchSave.Controls.Add(this.txtPurcCostForBatch);
            this.tbPgBatchSave.Controls.Add(this.label39);
            this.tbPgBatchSave.Controls.Add(this.txtPurcRateForBatch);
            this.tbPgBatchSave.Controls.Add(this.label38);
            this.tbPgBatchSave.Controls.Add(this.txtMrpForBatch);
            this.tbPgBatchSave.Controls.Add(this.label37);
            this.tbPgBatchSave.Controls.Add(this.lblPackSizeForBatch);
            this.tbPgBatchSave.Controls.Add(this.lblBarcodeForBatch);
            this.tbPgBatchSave.Controls.Add(this.lblProductForBatch);
            this.tbPgBatchSave.Controls.Add(this.txtBatchNoForBatch);
            this.tbPgBatchSave.Location = new Point(4, 25);
            this.tbPgBatchSave.Name = "tbPgBatchSave";
            this.tbPgBatchSave.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgBatchSave.Size = new Size(553, 251);
            this.tbPgBatchSave.TabIndex = 2;
            this.tbPgBatchSave.Text = "BATCH ";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(474, 202);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(69, 14);
            this.label49.TabIndex = 799;
            this.label49.Text = "F8-Update";
            // 
            // btnUpdateRateDiscForBatch
            // 
            this.btnUpdateRateDiscForBatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnUpdateRateDiscForBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateRateDiscForBatch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateRateDiscForBatch.ForeColor = System.Drawing.Color.Black;
            this.btnUpdateRateDiscForBatch.Location = new System.Drawing.Point(474, 140);
            this.btnUpdateRateDiscForBatch.Name = "btnUpdateRateDiscForBatch";
            this.btnUpdateRateDiscForBatch.Size = new System.Drawing.Size(73, 60);
            this.btnUpdateRateDiscForBatch.TabIndex = 798;
            this.btnUpdateRateDiscForBatch.Text = "Update\r\nRate && \r\nDisc.%";
            this.btnUpdateRateDiscForBatch.UseVisualStyleBackColor = false;
            this.btnUpdateRateDiscForBatch.Click += new System.EventHandler(this.btnUpdateRateDiscForBatch_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.White;
            this.label46.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.Purple;
            this.label46.Location = new System.Drawing.Point(265, 170);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(209, 16);
            this.label46.TabIndex = 797;
            this.label46.Text = "MARGIN % AFTER DISC. V/S";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(267, 225);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(61, 16);
            this.label47.TabIndex = 796;
            this.label47.Text = "M. R. P.";
            // 
            // txtMarginVsMrpAfterDisc
            // 
            this.txtMarginVsMrpAfterDisc.Enabled = false;
            this.txtMarginVsMrpAfterDisc.Location = new System.Drawing.Point(355, 222);
            this.txtMarginVsMrpAfterDisc.Name = "txtMarginVsMrpAfterDisc";
            this.txtMarginVsMrpAfterDisc.Size = new System.Drawing.Size(113, 23);
            this.txtMarginVsMrpAfterDisc.TabIndex = 795;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(267, 196);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(76, 16);
            this.label48.TabIndex = 794;
            this.label48.Text = "Sale Rate";
            // 
            // txtMarginVsSaleRateAfterDisc
            // 
            this.txtMarginVsSaleRateAfterDisc.Enabled = false;
            this.txtMarginVsSaleRateAfterDisc.Location = new System.Drawing.Point(355, 193);
            this.txtMarginVsSaleRateAfterDisc.Name = "txtMarginVsSaleRateAfterDisc";
            this.txtMarginVsSaleRateAfterDisc.Size = new System.Drawing.Size(113, 23);
            this.txtMarginVsSaleRateAfterDisc.TabIndex = 793;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.White;
            this.label45.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.Purple;
            this.label45.Location = new System.Drawing.Point(46, 170);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(117, 16);
            this.label45.TabIndex = 792;
            this.label45.Text = "MARGIN % V/S";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(9, 225);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(61, 16);
            this.label44.TabIndex = 791;
            this.label44.Text = "M. R. P.";
            // 
            // txtMarginVsMrp
            // 
            this.txtMarginVsMrp.Enabled = false;
            this.txtMarginVsMrp.Location = new System.Drawing.Point(97, 222);
            this.txtMarginVsMrp.Name = "txtMarginVsMrp";
            this.txtMarginVsMrp.Size = new System.Drawing.Size(113, 23);
            this.txtMarginVsMrp.TabIndex = 790;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(9, 196);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(76, 16);
            this.label41.TabIndex = 789;
            this.label41.Text = "Sale Rate";
            // 
            // txtMarginVsSaleRate
            // 
            this.txtMarginVsSaleRate.Enabled = false;
            this.txtMarginVsSaleRate.Location = new System.Drawing.Point(97, 193);
            this.txtMarginVsSaleRate.Name = "txtMarginVsSaleRate";
            this.txtMarginVsSaleRate.Size = new System.Drawing.Size(113, 23);
            this.txtMarginVsSaleRate.TabIndex = 788;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(225, 141);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(87, 16);
            this.label42.TabIndex = 787;
            this.label42.Text = "Sale Dis.%";
            // 
            // txtSaleDiscPerForBatch
            // 
            this.txtSaleDiscPerForBatch.Location = new System.Drawing.Point(324, 138);
            this.txtSaleDiscPerForBatch.Name = "txtSaleDiscPerForBatch";
            this.txtSaleDiscPerForBatch.Size = new System.Drawing.Size(144, 23);
            this.txtSaleDiscPerForBatch.TabIndex = 786;
            this.txtSaleDiscPerForBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSaleDiscPerForBatch_KeyDown);
            this.txtSaleDiscPerForBatch.Leave += new System.EventHandler(this.txtSaleDiscPerForBatch_Leave);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(9, 141);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(76, 16);
            this.label43.TabIndex = 785;
            this.label43.Text = "Sale Rate";
            // 
            // txtSaleRateForBatch
            // 
            this.txtSaleRateForBatch.Location = new System.Drawing.Point(97, 138);
            this.txtSaleRateForBatch.Name = "txtSaleRateForBatch";
            this.txtSaleRateForBatch.Size = new System.Drawing.Size(113, 23);
            this.txtSaleRateForBatch.TabIndex = 784;
            this.txtSaleRateForBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSaleRateForBatch_KeyDown);
            this.txtSaleRateForBatch.Leave += new System.EventHandler(this.txtSaleRateForBatch_Leave);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(225, 112);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(82, 16);
            this.label40.TabIndex = 781;
            this.label40.Text = "Purc. Cost";
            // 
            // txtPurcCostForBatch
            // 
            this.txtPurcCostForBatch.Enabled = false;
            this.txtPurcCostForBatch.Location = new System.Drawing.Point(324, 109);
            this.txtPurcCostForBatch.Name = "txtPurcCostForBatch";
            this.txtPurcCostForBatch.Size = new System.Drawing.Size(144, 23);
            this.txtPurcCostForBatch.TabIndex = 780;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(9, 112);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(82, 16);
            this.label39.TabIndex = 779;
            this.label39.Text = "Purc. Rate";
            // 
            // txtPurcRateForBatch
            // 
            this.txtPurcRateForBatch.Enabled = false;
        }
    }
}
