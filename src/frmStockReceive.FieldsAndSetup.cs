/*
 * Drives a stock-receive (goods inward) entry form, from setup to saving. RefreshForm reloads the
 * lookup tables and resets every input, and ControlSetting then hides controls by company type and
 * tax pattern. SAVE asks for confirmation, checks user rights and turns combo and text selections
 * into ledger, tax and transporter codes. It then runs ValidationCheck and the cost and discount
 * steps, and writes the receipt inside one transaction on the shared GeneralClass.con connection.
 * The fields hold the state shared by these steps, so resolution has to happen before validation
 * and both before the transaction begins.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Linq;
using DRATAVIO;
namespace DRATAVIO
{
	public partial class frmStockReceive : System.Windows.Forms.Form, DRATAVIO.ICommon
	{		
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// False while entering a new receipt and true in modify mode: SAVE refuses to run when it
		/// is true, and ValidationCheck skips its duplicate-number checks.
		/// </summary>
		bool StatusCheck = false;
		string Pname = "";
		string Pplace = "";
		string PrdName = "";
		private bool RowEditMode = false;
		/// <summary>
		/// Ledger code of the selected party, recomputed in SAVE from txtParty's text before
		/// ValidationCheck tests that it is non-empty.
		/// </summary>
		string CodeParty = "";
		string CodeTpt = "";
		int rowno = 0;
		float amount = 0;
		string CodePrd = "";
		int TaxNo = 0;
		int ExcNo = 0;
		int NoOfTaxes = 0;
		int NoOfExcise = 0;
		float TaxTot = 0;
		float ExcTot = 0;
		int rowcount = 0;
		/// <summary>
		/// Date strings built in SAVE as year-month-day without zero padding, so month 3 and day 7
		/// end in "-3-7".
		/// </summary>
		string DateStRec = "";
		string DateInvoice = "";
		string DateChallan = "";
		string DateLR = "";
		/// <summary>
		/// Ledger and master codes filled by SAVE from the combo texts; an empty string means
		/// nothing was chosen, and ValidationCheck relies on that.
		/// </summary>
		string TaxCode = "";
		string ExciseCode = "";
		string FreightCode = "";
		string OtherCode = "";
		string MiscCode = "";
		string AcTranType = "";
		private DataTable dtProducts = new DataTable(); bool AllLedgerSelect = false;
		
		string SQL = string.Empty; string StrCode = string.Empty;
		string MfgByCode = string.Empty; string CodeExcise = string.Empty;
		string CodeTax = string.Empty;
		string MfgDate = string.Empty; string ExpDate = string.Empty;
		string DiscCode = ""; string RoffCode = "";
		private DataTable dtTaxMasters = null; 
        private DataTable dtExcMasters = null;
        private DataTable dtStores = null;
		private DataTable dtCompanyMkt = null;
		private DataTable dtCompanyMfg = null;
		private DataTable dtLedgers = null;
		private DataTable dtTransporter = null; 
		/// <summary>
		/// Transaction begun in SAVE just before the records are written; it is committed on
		/// success and rolled back if any save step throws.
		/// </summary>
		OleDbTransaction OlTrSave = null;
		private string PrdSerNoReq = "";
		private bool PartySearchingStyle2 = false;
		private bool ProdCodeWiseSearch = false;
        #region ' CTor '
        public frmStockReceive()
        {
            this.InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Form-wide shortcuts: a matched key runs its action and returns true so the key is
        /// treated as handled, while any other key falls through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                // End jumps straight to the bill discount percent box, skipping the remaining item
                // entry fields.
                case (Keys.End):
                    this.txtDiscountPer.Focus();
                    break;
                case (Keys.Control | Keys.S):
                    this.SAVE();
                    break;
                case (Keys.Control | Keys.M):
                    this.MODIFY();
                    break;
                case (Keys.Control | Keys.D):
                    this.DELETE();
                    break;
                case (Keys.Control | Keys.X):
                    this.CLOSE();
                    break;
                case (Keys.Control | Keys.L):
                    this.LIST();
                    break;
                case (Keys.Control | Keys.H):
                    this.SHOW();
                    break;
                case (Keys.Control | Keys.P):
                    this.PRINT();
                    break;
                case (Keys.Control | Keys.R):
                    this.DelRow();
                    break;
                case (Keys.Alt | Keys.I):
                    this.txtProduct.Focus();
                    break;
                case (Keys.Alt | Keys.L):
                    this.txtParty.Focus();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
		#region Form Properties

        /// <summary>
        /// Fixed position and panel and grid sizes are applied after RefreshForm, and a record is
        /// loaded when the form was opened by a double-click elsewhere.
        /// </summary>
        private void frmStockReceive_Load(object sender, System.EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
			RefreshForm();           
			pnlLedger.Height = 423; pnlLedger.Width = 937; dgvPartyDetails.Width = 929; dgvPartyDetails.Height = 338;
			dgvProductDetails.Height = 281; dgvProductDetails.Width = 816; dgvLastTranDetails.Width = 1053;
			dgvList.Width = 1053;
			if (GeneralClass.isfromDoubleclick)
				OpenStRecv(GeneralClass.BillChhNoForOpen);
			
			DataRow dr = null;
			// Any user other than ADMIN (compared case-insensitively and trimmed) needs exactly
			// one rights row for this form; Single throws on none or several, and that lands in
			// the same warning as OpSave being false. Only a message is shown here.
			if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
			{
				try
				{
					dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
					if (Convert.ToBoolean(dr["OpSave"]) == false)
						throw new Exception("You Are Not Authorised To Use This Option");
				}
				catch (Exception ex)
				{
					MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + lblHeader.Text + "  !!! ", "WARNING !!! " + lblHeader.Text + " !!! ",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion
		
		#region Subroutines

        /// <summary>
        /// Runs at the end of RefreshForm, so hiding the excise columns for GST overrides the PROD
        /// branch there that had just made them visible.
        /// </summary>
        private void ControlSetting()
        {
            if (GeneralClass.CompType == "GEN")
            {
                this.lblMfg.Visible = false;
                this.txtMfg.Visible = false;
                this.lblExp.Visible = false;
                this.txtExp.Visible = false;
                dgv1.Columns["DcMfg"].Visible = false;
                dgv1.Columns["DcExp"].Visible = false;
            }
            if (GeneralClass.TaxPattern.Equals("GST"))
            {
                lblTax.Text = "GST";
                this.lblExcise.Visible = false;
                this.cbExcise.Visible = false;
                this.txtExcisePer.Visible = false;
                this.txtExcise.Visible = false;
                this.lblProductExcise.Visible = false;
                this.cbProductExcise.Visible = false;
                this.txtProductExcise.Visible = false;
                this.cbExciseOn.Visible = false;
                this.cbExciseMRPType.Visible = false;
                this.dgvExciseDetails.Visible = false;
                dgvTaxDetails.Height = 181;
                dgv1.Columns["DcExcise"].Visible = false;
                dgv1.Columns["DcExciseAmt"].Visible = false;
                dgv1.Columns["DcExcOnAmt"].Visible = false;
            }
			// Because RefreshForm clears txtBatchNo before calling this method, the automatic
			// batch number copied from the receipt number survives the reset.
			if (GeneralClass.AutoBatchReqrd == "True") txtBatchNo.Text = txtStRecNo.Text;
        }
        /// <summary>
        /// Resets the form for a new entry: it reloads every lookup table from the database, clears
        /// the grids and inputs, chooses bill-level or per-product tax entry, and sets default
        /// dates.
        /// </summary>
        public void RefreshForm()
        {
			if (GeneralClass.DefaultProductSearchModeInSale == "Name") ProdCodeWiseSearch = false; else ProdCodeWiseSearch = true;
			lblProductWithPack.Text = "";lblBatch.Text = GeneralClass.BatchHeading;
			dgv1.Columns["DcBatchNo"].HeaderText = GeneralClass.BatchHeading; AllLedgerSelect = false;
			this.pnlBillDetails.Visible = true; ClearGrid();
			// StatusCheck is set back to false here, so after a refresh SAVE treats the form as a
			// new entry again.
			StatusCheck = false; fillSeries(); fillCompany(); cbCompany.SelectedIndex = 0;
			fillDtProducts(); fillTransporter(); fillLedger(); fillTax(); fillExcise(); fillMfgCompany();
			fillStore(); cbStore.SelectedIndex = 0; txtSno.Visible = false;
			dgvProductDetails.Visible = false;
			if (GeneralClass.MultiStoreReqrd == "False") cbStore.Enabled = false;
			dgvLastTranDetails.Visible = false;
			txtParty.Text = "";rtbPartyDetails.Text = "";cbCompany.Text = "";			
			txtUnit.Text = "";
            txtBatchNo.Text = "";txtQty.Text = "0";txtMfg.Text = "";txtExp.Text = "";txtFree.Text = "0";
            txtDisc.Text = "0.00";txtRate.Text = "0.000";txtMRP.Text = "0.00";
            cbProductTax.Text = "";cbProductExcise.Text = "";txtProductExcise.Text = "0.00";txtProductTax.Text = "0.00";
            txtProdRemark1.Text = "";txtProdRemark2.Text = "";txtChallanNo.Text = "";cbTransporter.Text = "";txtWayBill.Text = "";
            txtCase.Text = "0";txtWeight.Text = "";txtLRNo.Text = "";
            txtRemarks.Text = "";txtDiscountPer.Text = "0.00";
            txtDiscountBill.Text = "0.00";txtTotalAmount.Text = "0.00";txtExcisePer.Text = "0.00";txtExcise.Text = "0.00";
            txtTaxPer.Text = "0.00";txtTax.Text = "0.00";txtFreight.Text = "0.00";txtOther.Text = "0.00";txtMisc.Text = "0.00";
            txtRound.Text = "0.00";txtGrand.Text = "0.00";PrdName = "";PrdTxtChngCheck = false;
			// With BILL tax type the bill-level tax and excise combos are used and the per-item
			// tax columns are hidden; any other type does the reverse.
			if (GeneralClass.CompTaxType == "BILL")
			{
				cbTax.Enabled = true;cbExcise.Enabled = true;cbTax.SelectedIndex = 0;cbExcise.SelectedIndex = 0;
				cbProductExcise.Enabled = false;cbProductTax.Enabled = false;dgvTaxDetails.Visible = false;
				dgvExciseDetails.Visible = false;
				dgv1.Columns["DcTax"].Visible = false;dgv1.Columns["DcTaxAmt"].Visible = false;dgv1.Columns["DcExcise"].Visible = false;
				dgv1.Columns["DcExciseAmt"].Visible = false;dgv1.Columns["DcTaxOnAmt"].Visible = false;
				dgv1.Columns["DcExcOnAmt"].Visible = false;
			}
			else { cbTax.Enabled = false;cbExcise.Enabled = false;dgvTaxDetails.Visible = true;dgvExciseDetails.Visible = true;
				dgv1.Columns["DcTax"].Visible = true;dgv1.Columns["DcTaxAmt"].Visible = true;dgv1.Columns["DcExcise"].Visible = true;
				dgv1.Columns["DcExciseAmt"].Visible = true;dgv1.Columns["DcTaxOnAmt"].Visible = true;
				dgv1.Columns["DcExcOnAmt"].Visible = true; }
			tabProductDetails.Visible = false;pnlLedger.Visible = false;dgvList.Visible = false;
			txtInvoiceNo.Text = "";
			ControlSetting();
			// Dates default to today while the financial year is still open; otherwise they are
			// clamped to the year's end date.
			if (GeneralClass.FinyrEnd > System.DateTime.Now.Date)
			{
				dtpStRec.Value = System.DateTime.Now.Date; dtpInvoiceDate.Value = System.DateTime.Now.Date;
				dtpLRDate.Value = System.DateTime.Now.Date; dtpChallanDate.Value = System.DateTime.Now.Date;
			}
			else
			{
				dtpStRec.Value = GeneralClass.FinyrEnd; dtpInvoiceDate.Value = GeneralClass.FinyrEnd;
				dtpLRDate.Value = GeneralClass.FinyrEnd; dtpChallanDate.Value = GeneralClass.FinyrEnd;
			}		
        }
		#endregion
		#region Functions
		/// <summary>
		/// Runs a non-query built entirely by the caller on the shared connection; no parameters
		/// are attached.
		/// </summary>
		private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd1 = new OleDbCommand(SQL1); 
            cmd1.Connection = GeneralClass.con; 
            cmd1.CommandType = CommandType.Text;
            cmd1.ExecuteNonQuery();
        }
        /// <summary>
        /// Fills a DataSet through an adapter and returns the table it looks up by the name
        /// "table".
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand Cmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter Adp = new OleDbDataAdapter(Cmd);
            DataSet DS = new DataSet();
            Adp.Fill(DS);
            DataTable Dt = new DataTable();
            Dt = DS.Tables["table"];
            return Dt;
        }
        /// <summary>
        /// Values bind in order to the "?" placeholders (OleDb parameters are positional), so their
        /// order must match the SQL. The method returns true as soon as any row matches.
        /// </summary>
        private bool RecordExists(string SQL1, params object[] values)
        {
            using (OleDbCommand Cmd = new OleDbCommand(SQL1, GeneralClass.con))
            {
                foreach (object v in values) Cmd.Parameters.AddWithValue("?", v);
                using (OleDbDataReader Rd = Cmd.ExecuteReader()) return Rd.HasRows;
            }
        }
		/// <summary>
		/// Each loop starts at Count-2, so the last row of each grid is kept; the loops in
		/// ValidationCheck skip that same last row as the entry row.
		/// </summary>
		private void ClearGrid()
		{
			int i = 0;
			if (dgv1.Rows.Count > 1)
			{
				for (i = dgv1.Rows.Count - 2; i >= 0; i--)
				{
					dgv1.Rows.RemoveAt(i);
				}
			}
			if (dgvTaxDetails.Rows.Count > 1)
			{
				for (i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
				{
					dgvTaxDetails.Rows.RemoveAt(i);
				}
			}
			if (dgvExciseDetails.Rows.Count > 1)
			{
				for (i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
				{
					dgvExciseDetails.Rows.RemoveAt(i);
				}
			}
		}

        /// <summary>
        /// Throws an Exception whose message is shown to the user on the first failed rule; it
        /// returns nothing on success. The caller must already have set CodeParty, FreightCode,
        /// OtherCode, MiscCode, DiscCode and RoffCode.
        /// </summary>
        private void ValidationCheck()
        {
			if (txtParty.Text.Trim() == "" || CodeParty == "")
			{
				txtParty.Focus(); throw new Exception("Party not selected");
			}
			if (txtInvoiceNo.Text.Trim() == "")
			{
				txtInvoiceNo.Focus();
				throw new Exception("Please Enter Invoice/Bill No");
			}
			// A first row with no first-cell value means nothing was entered; the row-count test
			// below catches a grid that holds only the entry row.
			if (dgv1.Rows[0].Cells[0].Value == null)
			{
				throw new Exception("No Items Entered");
			}
			if (dgv1.Rows.Count == 1) throw new Exception("Please Add Atleast One Items");
			// Duplicate checks apply only to new entries: the invoice number must be unique per
			// party, company and financial year, and the receipt number unique per company.
			if (this.StatusCheck == false)
			{
				SQL = " Select StrInvoiceNo from tStockReceive where StrInvoiceNo=? and StrLdgCode=? and  CompId=? and FnYrCode=? ";
				bool check = RecordExists(SQL, txtInvoiceNo.Text.Trim(), this.CodeParty,
				Convert.ToString(GeneralClass.CompID), Convert.ToString(GeneralClass.FnYrCode));
				if (check == true)
					throw new Exception("This Bill No. Already Saved for Selected Party");
				
				SQL = " Select StrStRecNo from tStockReceive where StrStRecNo=? and CompId=?  ";
				check = RecordExists(SQL, txtStRecNo.Text.Trim(), Convert.ToString(GeneralClass.CompID));
				if (check == true)
					throw new Exception("This Recv./Inward No. Already Saved,  Please Refresh Than Re-Enter");
			}
			decimal subtotal = 0;
			for (int i = 0; i <= dgv1.Rows.Count - 2; i++)
			{
				subtotal = subtotal + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmount"].Value);
			}
			subtotal = Math.Round(subtotal, 2);
			// The entered total must lie strictly within one unit of the rounded item sum. For a
			// sum of 1234.567, rounded to 1234.57, a total of 1235.50 passes and 1235.57 fails.
			if (!(Convert.ToDecimal(txtTotalAmount.Text) < subtotal + 1 && Convert.ToDecimal(txtTotalAmount.Text) > subtotal - 1))
				throw new Exception("Total Amount Not Correct, Check Items Value Properly");
			// In per-product tax mode, the number of distinct tax names on the item rows must
			// equal the number of rows in the tax summary grid, excluding its last row.
			if (GeneralClass.CompTaxType == "PROD")
			{
				if (Convert.ToSingle(txtTotalAmount.Text) > 0)
				{
					List<string> items = new List<string>();
					for (int i = 0; i <= dgv1.Rows.Count - 2; i++)
					{
						if (!((IEnumerable<object>)items).Contains(dgv1.Rows[i].Cells["DcTax"].Value))
						{
							items.Add(dgv1.Rows[i].Cells["DcTax"].Value.ToString());
						}
					}
					if (!(items.Count == dgvTaxDetails.Rows.Count - 1))
						throw new Exception("Taxes Not Mathed, Check Carefully");
				}
			}
			// Invoices dated on or before the freeze date are rejected for both new entries and
			// modifications.
			if (dtpInvoiceDate.Value <= GeneralClass.DataFreezUpto) throw new Exception("Data Freez Can't SAVE/MODIFY");
			if (Convert.ToSingle(this.txtFreight.Text) > 0 && this.FreightCode == "")
				throw new Exception("Freight Ledger Not Selected");
			if (Convert.ToSingle(this.txtOther.Text) > 0 && this.OtherCode == "")
				throw new Exception("Other Ledger Not Selected");
			if (Convert.ToSingle(this.txtMisc.Text) > 0 && this.MiscCode == "")
				throw new Exception("Misc. Ledger Not Selected");
			if (RoffCode == "") throw new Exception("Round Off Ledger Not Created, Create Ledger with Name = ROUND OFF A/C ");
			if (DiscCode == "") throw new Exception("Discount Ledger Not Created, Create Ledger with Name = DISCOUNT A/C ");		
        }
        /// <summary>
        /// Saves a new receipt. Confirmation, the rights check, code lookups, product reload and
        /// validation all happen before the transaction opens. A failure there reaches the outer
        /// catch and only shows a message; a failure once the transaction is open is rolled back.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (this.StatusCheck == false)
                {
                    System.Windows.Forms.DialogResult selection = MessageBox.Show("Are you sure to Save Stock Receive ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (selection == DialogResult.Yes)
                    {
						DataRow dr = null;
						if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
						{
							try
							{
								// Single throws for zero or several rights rows for this form, and
								// both cases are reported as rights not being set.
								dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
							}
							catch (Exception ex)
							{
								throw new Exception("User Rights Not Set For Current User");
							}
							if (Convert.ToBoolean(dr["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
						}
						DateStRec = dtpStRec.Value.Year + "-" + dtpStRec.Value.Month + "-" + dtpStRec.Value.Day;
						DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
						DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
						DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
						// Codes are cleared first, so a combo left blank keeps an empty code that
						// ValidationCheck can detect. First throws if a text matches no row in its
						// table, which ends the save in the outer catch.
						TaxCode = ""; ExciseCode = ""; FreightCode = ""; OtherCode = ""; MiscCode = ""; CodeTpt = "";
						if (this.cbTransporter.Text.Trim() != "") CodeTpt = this.dtTransporter.AsEnumerable().Where(r => r["Transporter"].ToString() == cbTransporter.Text).Select(d => d["TptCode"]).First().ToString();
						if (this.cbTax.Text.Trim() != "")
							TaxCode = this.dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
						if (this.cbExcise.Text.Trim() != "")
							ExciseCode = this.dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
						if (this.cbFreight.Text.Trim() != "")
							FreightCode = this.dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"]).First().ToString();
						if (this.cbOther.Text.Trim() != "")
							OtherCode = this.dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text).Select(d => d["LdgCode"]).First().ToString();
						if (this.cbMisc.Text.Trim() != "")
							MiscCode = this.dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text).Select(d => d["LdgCode"]).First().ToString();
						CodeParty = this.dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == txtParty.Text).Select(d => d["LdgCode"]).First().ToString();
						DiscCode = GeneralClass.DiscountLedgerCode;
						RoffCode = GeneralClass.RoundOffLedgerCode;
						// When JointMastersReqrd is "False", all products are loaded; otherwise
						// only those of the current company.
						if (GeneralClass.JointMastersReqrd == "False")
							SQL = " Select Product, PackSize, Unit, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, PurcRate, MRP, PrdCode, CompanyMkt,  QtyBox from V_ProMas Order By Product ";
						else
							SQL = " Select Product, PackSize, Unit, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, PurcRate, MRP, PrdCode, CompanyMkt,  QtyBox from V_ProMas Where CompId='" +
							GeneralClass.CompID + "' Order By Product ";
						dtProducts = this.SelectionQuery(SQL);
						// Validation runs after the codes and the product table are refreshed,
						// because it reads those fields.
						this.ValidationCheck();
						DiscCalc();
						// The cost figure is worked out before the transaction starts and kept in
						// cCostOth for the save steps.
						cCostOth = CostCalc();
						OlTrSave = null;
						OlTrSave = GeneralClass.con.BeginTransaction();
						try
						{
							// The header and detail rows are written before the tax and excise
							// rows, and the commit comes only after both succeed.
							SaveStRecAndDetail();
							SaveTaxExc();
							OlTrSave.Commit();
							MessageBox.Show(" Saved ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
							// After a successful commit the form is reset for the next entry;
							// after a rollback the entered data stays on screen.
							RefreshForm(); 
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
							OlTrSave.Rollback();
						}
					}
                }
                else
                {
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		#endregion
	}
}
