/*
 * Drives the replacement screen's party search, keyboard flow and grid pickers, and reopens saved
 * bills. Typing in txtParty lists matching ledgers, or retail customers in retail mode, in
 * dgvPartyDetails; moving over a row shows its details, and Enter takes it, sets the party and
 * calls fillReceiveGridCust. Entering the product or batch column of dgv1 resolves the product
 * code, its batches and their dates through the shared CodePrd. OpenReplaceBill fills the header
 * and lines from tRepIssue and tReplacement and sets StatusCheck, so SAVE treats the form as being
 * in modify mode.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Linq;
using CrystalDecisions;
using CrystalDecisions.CrystalReports;
using System.Xml.XPath;

using Microsoft.VisualBasic.CompilerServices;

namespace DRATAVIO {
	public partial class frmReplacementIssue : Form, ICommon {
		private void cbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Also raised from RefreshForm when the title changes the type.
			fillSeries();
		}

		private void txtParty_Leave(object sender, System.EventArgs e)
		{
			if ((!RetCustMode)) {
				// Leaving the box resolves CodeParty by exact name through GeneralClass.FindCode;
				// in retail mode it is left alone and SAVE uses the cash-sale ledger.
				CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
			}
		}

		private void dgvPartyDetails_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape closes the list, F2 opens the ledger master, F4 opens the party ledger of the
			// highlighted party, F7 sets AllLedgerSelect so later searches drop the account-group
			// filter, and Ctrl+N switches to retail customers only when the company sub-type is
			// Electronics.
			if ((e.KeyData == Keys.Escape)) {
				pnlLedger.Visible = false;
				txtParty.Focus();
			} else if ((e.KeyData == Keys.F2)) {
				frmLedger lgr = new frmLedger();
				lgr.MdiParent = this.MdiParent;
				lgr.Show();
			} else if ((e.KeyData == Keys.F4)) {
				if ((dgvPartyDetails.Rows.Count > 0)) {
					frmPartyLedger plgr = new frmPartyLedger();
					plgr.MdiParent = this.MdiParent;
					DateTime dt = GeneralClass.FinYrSt;
					// Builds today's year, month and day without padding, then parses it back, so
					// the party ledger runs from the start of the year to today.
					string sysdate = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "-" + System.DateTime.Now.Day;
					plgr.Show();
					plgr.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), dt, Convert.ToDateTime(sysdate));
				}
			} else if ((e.KeyData == Keys.F7)) {
				AllLedgerSelect = true;
			} else if ((e.Control && e.KeyCode == Keys.N)) {
				if (GeneralClass.CompSubType == "Electronics")
					RetCustMode = true;
			}
		}

		private void dgvPartyDetails_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar == (char)(13))) {
				// Enter has already moved the current row down by the time KeyPress runs, so the
				// pick is the row above; the blank row added in txtParty_TextChanged gives the
				// last match a row to move to.
				int n = (dgvPartyDetails.CurrentRow.Index) - 1;
				Pname = dgvPartyDetails.Rows[n].Cells[0].Value.ToString();
				RetCustAdd = dgvPartyDetails.Rows[n].Cells[1].Value.ToString();
				RetCustMob = dgvPartyDetails.Rows[n].Cells[2].Value.ToString();
				if (!RetCustMode) {
					txtParty.Text = Pname;
					CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
				} else {
					// Set to false so that assigning txtParty.Text below does not start a new
					// search; nothing here sets it back.
					PartyTextChangedReq = false;
					// The retail customer is found by name, address and mobile together, and the
					// first match's number is kept in RetCustCode.
					SQL = " Select sno from mCustomersRetail Where CustName='" + Pname.Replace("'", "''") + "' and CustAddress='" + RetCustAdd.Replace("'", "''") + "' and CustMobile='" + RetCustMob.Replace("'", "''") + "' ";
					DataTable dtRetCust = GeneralClass.SelectionQuery(SQL);
					RetCustCode = Convert.ToInt32(dtRetCust.Rows[0][0]);
					rtbPartyDetails.Text = "";
					rtbPartyDetails.Text = RetCustAdd + "\n" + RetCustMob;
					txtParty.Text = Pname;
				}

				// Runs once the party is fixed, then focus moves on to the date.
				fillReceiveGridCust();
				pnlLedger.Visible = false;
				dtpRep.Focus();
			}
		}

		private void dgvPartyDetails_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Column positions follow the party search's select list: 1 is place, 2 district, 5
			// address, 6 mobile and 7 Tin. Retail rows use 1 for address and 2 for mobile instead.
			if (e.RowIndex >= 0 && !RetCustMode) {
				Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
				Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
				rtbPartyDetails.Text = "";
				rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
				rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
				rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";

				lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
				lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
				lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
			} else {
				Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
				lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
				lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
				rtbPartyDetails.Text = "";
				rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
				rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
			}
		}

		private void cbStoreSelection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Maps the shown store name to its code for stock queries and saving; First throws if
			// the name is not in dtStores.
			StorCodeForSelect = dtStores.AsEnumerable().Where(r => r["Store"].ToString() == cbStoreSelection.Text).Select(d => d["StorCode"].ToString()).First();
		}

		private void dgv1_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			DataTable dtBatchDates;
			try {
				// Column 9 is the product picker: the chosen name is turned into a code, stored in
				// the row and used to list that product's batches in the store.
				if (dgv1.CurrentCell.ColumnIndex == 9) {
					CodePrd = dtProducts.AsEnumerable().Where(r => r["Product"].ToString() == dgv1.CurrentRow.Cells["ProductSelect"].Value.ToString()).Select(d => d["PrdCode"].ToString()).First();

					dgv1.CurrentRow.Cells["DcProdCodeSelect"].Value = CodePrd;
					try {
						fillBatch(dgv1.CurrentRow.Index);
					} catch (Exception ex) {
					}
				} else if (dgv1.CurrentCell.ColumnIndex == 13) {
					// Column 13 is the batch: its manufacture and expiry come from the first
					// ledger row for that batch, looked up with CodePrd as last set by a column 9
					// entry, and are shown as MM/yyyy, the form SaveDetail sends to the stock
					// entry.
					SQL = " Select PrdlMfg, PrdlExp from tProductLedger Where PrdlBatchNo='" + dgv1.CurrentRow.Cells["BatchSelect"].Value.ToString().Replace("'", "''") + "' and PrdlPrdCode='" + CodePrd.Replace("'", "''") + "' ";
					dtBatchDates = GeneralClass.SelectionQuery(SQL);
					if (dtBatchDates.Rows.Count > 0) {
						dgv1.CurrentRow.Cells["DcMfgSelect"].Value = Convert.ToDateTime(dtBatchDates.Rows[0][0]).ToString("MM/yyyy");
						dgv1.CurrentRow.Cells["DcExpSelect"].Value = Convert.ToDateTime(dtBatchDates.Rows[0][1]).ToString("MM/yyyy");
						dgv1.CurrentRow.Cells["DcProdCodeSelect"].Value = CodePrd;
					}
				}
			} catch (Exception ex) {
			}
		}

		private void btnBillDetails_Click(object sender, System.EventArgs e)
		{
			// Opens the bill-details panel; Enter then walks through order no., order date,
			// challan no., challan date, transporter, way bill, cases, weight, LR no., LR date and
			// remarks, ending at discount %.
			pnlBillDetails.Visible = true;
			txtOrderNo.Focus();
		}

		private void txtOrderNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				dtpOrderDate.Focus();
		}

		private void dtpOrderDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				txtChallanNo.Focus();
		}

		private void txtChallanNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				dtpChallanDate.Focus();
		}

		private void dtpChallanDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				cbTransporter.Focus();
		}

		private void cbTransporter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				txtWayBill.Focus();
		}

		private void txtWayBill_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				txtCase.Focus();
		}

		private void txtCase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				txtWeight.Focus();
		}

		private void txtWeight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				txtLRNo.Focus();
		}

		private void txtLRNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				dtpLRDate.Focus();
		}

		private void dtpLRDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				txtRemarks.Focus();
		}

		private void txtRemarks_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)(13))
				txtDiscountPer.Focus();
		}

		private void txtParty_TextChanged(object sender, System.EventArgs e)
		{
			try {
				// Skipped while PartyTextChangedReq is false, which a retail pick sets before
				// writing the name.
				if (PartyTextChangedReq) {
					string partyText = txtParty.Text.Replace("'", "''");
					if (!RetCustMode) {
						// Issue to customer lists SUNDRY DEBTORS; any other title lists Sundry
						// Creditors.
						string TypeOfBus = "Sundry Creditors";
						if (this.Text == "ISSUE TO CUSTOMER")
							TypeOfBus = "SUNDRY DEBTORS";
						// Four ledger searches by name prefix: the group filter applies unless
						// AllLedgerSelect is set, and the company filter applies when
						// JointMastersReqrd is anything but "False". Balance is the sales total
						// plus debits minus the purchase total and credits; for example, 1000 +
						// 200 - 500 - 100 = 600 shows as "600 Dr", while -150 shows as "150 Cr"
						// and 0 as "0 Cr".
						if (!AllLedgerSelect) {
							if (GeneralClass.JointMastersReqrd == "False") {
								SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address,Mobile,Tin,CASE " + " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " + " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " + " from tPartyLedger " + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " + " Where Party IN(select Party from V_ParMas where GroupName='" + TypeOfBus + "') and " + " party Like '" + partyText + "%' group by Party,Place,District,PLLdgCode,Address,Mobile,Tin " + "order by Party ";
							} else {
								SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE " + " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " + " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " + " from tPartyLedger " + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " + "Where Party IN(select Party from V_ParMas where GroupName='" + TypeOfBus + "') and " + " V_ParMas.CompId='" + GeneralClass.CompID + "' and party like '" + partyText + "%' " + "group by Party,Place,District,PLLdgCode,Address,Mobile,Tin order by Party ";
							}
						} else {
							if (GeneralClass.JointMastersReqrd == "False") {
								SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, Tin, CASE " + " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " + " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " + " from tPartyLedger " + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " + "Where Party like '" + partyText + "%' " + "group by Party,Place,  District,PLLdgCode,Address,Mobile,Tin order by Party ";
							} else {
								SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, Tin, CASE " + " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " + " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " + " from tPartyLedger " + " join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " + "Where V_ParMas.CompId='" + GeneralClass.CompID + "' and Party like '" + partyText + "%' " + " group by Party, Place, District, PLLdgCode, Address, Mobile, Tin order by Party ";
							}
						}
					} else {
						// Lists retail customers by name prefix, with address, mobile and number.
						SQL = " Select CustName, CustAddress, CustMobile, sno from mCustomersRetail " + "Where CustName like '" + partyText + "%' Order by CustName ";
					}

					DataTable dtPartyList = new DataTable();
					dtPartyList = GeneralClass.SelectionQuery(SQL);
					if ((dtPartyList.Rows.Count > 0)) {
						// An empty row goes after the matches so that Enter on the last match
						// still has a row to move to.
						DataRow dr = dtPartyList.NewRow();
						dtPartyList.Rows.InsertAt(dr, dtPartyList.Rows.Count);
						pnlLedger.Visible = true;
						dgvPartyDetails.DataSource = dtPartyList;
					} else {
						pnlLedger.Visible = false;
						rtbPartyDetails.Text = "";
					}
					dgvPartyDetails.Columns[0].Width = 555;
					dgvPartyDetails.Columns[1].Width = 131;
					if (!RetCustMode) {
						// Hides the numeric balance, code, address, mobile and Tin; column 8, the
						// Dr/Cr text, is shown under the heading Balance.
						dgvPartyDetails.Columns[3].Visible = false;
						dgvPartyDetails.Columns[4].Visible = false;
						dgvPartyDetails.Columns[5].Visible = false;
						dgvPartyDetails.Columns[6].Visible = false;
						dgvPartyDetails.Columns[7].Visible = false;
						dgvPartyDetails.Columns[8].HeaderText = "Balance";
						dgvPartyDetails.Columns[8].Width = 131;
						dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					} else {
						// Hides the customer number.
						dgvPartyDetails.Columns[3].Visible = false;
					}
				}
			} catch (Exception ex) {
			}
		}

		private void dgvList_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Column 0 of the list holds the bill number.
			OpenReplaceBill(dgvList.CurrentRow.Cells[0].Value.ToString());
		}

		/// <summary>
		/// Loads a saved bill for viewing. The header comes first because it sets CodeParty and
		/// dtpRep, which the inward query below uses; then the lines load. StatusCheck makes SAVE
		/// refuse until RefreshForm clears it.
		/// </summary>
		public void OpenReplaceBill(string BlNo)
		{
			dgvList.Visible = false;
			fillReplacement(BlNo);
			fillModifiedGrid(BlNo);
			pnlLedger.Visible = false;
			StatusCheck = true;
			// Lists inward entries of this party in the company, up to the issue date.
			SQL = " Select RprInwardNo as InwNo, RprInwardDate from tReplReceive " + "Where RprLdgCode='" + CodeParty + "' and " + " CompID='" + GeneralClass.CompID + "' and RprInwardDate <= '" + dtpRep.Value.ToString("yyyy-MM-dd") + "' ";
			dtRepInwDet = GeneralClass.SelectionQuery(SQL);
		}

		private void fillReplacement(string BlNo)
		{
			// The bill is looked up by number within the current company and financial year, and
			// its columns are read by position in the order SaveReplacement writes them.
			SQL = " Select * from tRepIssue " + "Where RpiInvoiceNo='" + BlNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
			DataTable dt = GeneralClass.SelectionQuery(SQL);
			txtSno.Text = dt.Rows[0][2].ToString();
			txtBillNo.Text = dt.Rows[0][4].ToString();
			txtRepNo.Text = dt.Rows[0][5].ToString();
			dtpRep.Value = Convert.ToDateTime(dt.Rows[0][6]);
			CodeParty = dt.Rows[0][7].ToString();
			// Names are looked up from the stored codes, since the form shows names rather than
			// codes.
			txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + dt.Rows[0][7].ToString() + "' ", "mLedger");
			pnlLedger.Visible = false;
			txtOrderNo.Text = dt.Rows[0][8].ToString();
			dtpOrderDate.Value = Convert.ToDateTime(dt.Rows[0][9]);
			txtChallanNo.Text = dt.Rows[0][10].ToString();
			dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0][11]);
			cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter Where TptCode='" + dt.Rows[0][12].ToString() + "' ", "mTransporter");
			txtWayBill.Text = dt.Rows[0][13].ToString();
			txtCase.Text = dt.Rows[0][14].ToString();
			txtWeight.Text = dt.Rows[0][15].ToString();
			txtLRNo.Text = dt.Rows[0][16].ToString();
			dtpLRDate.Value = Convert.ToDateTime(dt.Rows[0][17]);
			txtRemarks.Text = dt.Rows[0][18].ToString();
			txtDiscountPer.Text = dt.Rows[0][19].ToString();
			txtDiscountBill.Text = dt.Rows[0][20].ToString();
			txtTotalAmount.Text = dt.Rows[0][21].ToString();
			txtExcise.Text = dt.Rows[0][22].ToString();
			txtTax.Text = dt.Rows[0][23].ToString();
			txtFreight.Text = dt.Rows[0][24].ToString();
			txtOther.Text = dt.Rows[0][25].ToString();
			txtMisc.Text = dt.Rows[0][26].ToString();
			txtRound.Text = dt.Rows[0][27].ToString();
			txtGrand.Text = dt.Rows[0][28].ToString();
			txtCashParty.Text = dt.Rows[0][34].ToString();
			txtCashAddress.Text = dt.Rows[0][35].ToString();
			txtMobile.Text = dt.Rows[0][41].ToString();
			// For an issue to a customer, position 51 holds the retail customer number; when that
			// customer exists, the form switches to retail mode and shows the address and mobile.
			if (this.Text == "ISSUE TO CUSTOMER") {
				RetCustCode = Convert.ToInt32(dt.Rows[0][51]);
				SQL = " Select CustName,CustAddress,CustMobile from mCustomersRetail where sno=" + RetCustCode + " ";
				DataTable dtRetCust = GeneralClass.SelectionQuery(SQL);
				if ((dtRetCust.Rows.Count > 0)) {
					RetCustMode = true;
					txtParty.Text = dtRetCust.Rows[0][0].ToString();
					rtbPartyDetails.Text = "";
					rtbPartyDetails.Text = dtRetCust.Rows[0][1].ToString() + "\n" + dtRetCust.Rows[0][2].ToString();
				}
			}
		}
		private void fillModifiedGrid(string BlNo)
		{
			dgv1.Rows.Clear();
			// Picks the same transaction type string SAVE writes, so only lines of this type are
			// read.
			if (cbType.SelectedIndex != 0)
				AcTranType = "Replacement (Receive)";
			else
				AcTranType = "RepCust(Issue)";
			// Joins each line to the received product (V_ProMas) and the issued product (mProduct)
			// for their names and pack sizes.
			SQL = " Select V_ProMas.CompanyMkt, V_ProMas.Product, V_ProMas.PackSize, RepRecBatchNo, RepRecMfg, RepRecExp, RepRecQty, RepRecPrdCode, " + " mProduct.Product, mProduct.PackSize, RepIssBatchNo, RepIssMfg, RepIssExp, RepIssPrdCode, RepRemark, RepRecTranNo, " + " RprProdRemFromRecv1, RprProdRemFromRecv2, RprProdDateOfSaleFromRecv1 " + " from tReplacement " + "Join V_ProMas on tReplacement.RepRecPrdCode=V_ProMas.PrdCode " + "Join mProduct on tReplacement.RepIssPrdCode=mProduct.PrdCode " + " Where RepIssTranNo='" + BlNo + "' and RepTranType='" + AcTranType + "' and tReplacement.CompId='" + GeneralClass.CompID + "' " + " and tReplacement.FnYrCode='" + GeneralClass.FnYrCode + "' ";
			
			DataTable dtbl = GeneralClass.SelectionQuery(SQL);
			// Kept in dtModifyGrid until RefreshForm clears it.
			dtModifyGrid = dtbl;
			string strMfg;
			int i;
			for (i = 0; i <= dtbl.Rows.Count - 1; i++) {
				dgv1.Rows.Add();
				dgv1.Rows[i].Cells["DcSr"].Value = (i + 1).ToString();
				dgv1.Rows[i].Cells["DcCompany"].Value = dtbl.Rows[i][0].ToString();
				dgv1.Rows[i].Cells["DcProduct"].Value = dtbl.Rows[i][1].ToString() + " - " + dtbl.Rows[i][2].ToString();
				dgv1.Rows[i].Cells["DcBatch"].Value = dtbl.Rows[i][3].ToString();
				DateTime dtMfg = Convert.ToDateTime(dtbl.Rows[i][4]);
				// Months are padded to two digits, so month 3 gives "03/" followed by the year,
				// matching the MM/yyyy texts of the batch picker.
				strMfg = dtMfg.Month.ToString();
				if (dtMfg.Month < 10)
					strMfg = "0" + dtMfg.Month.ToString();
				dgv1.Rows[i].Cells["DcMfg"].Value = strMfg + "/" + dtMfg.Year;
				DateTime dtExp = Convert.ToDateTime(dtbl.Rows[i][5]);
				strMfg = dtExp.Month.ToString();
				if (dtExp.Month < 10)
					strMfg = "0" + dtExp.Month.ToString();
				dgv1.Rows[i].Cells["DcExp"].Value = strMfg + "/" + dtExp.Year;
				dgv1.Rows[i].Cells["DcQty"].Value = dtbl.Rows[i][6].ToString();
				dgv1.Rows[i].Cells["DcProdCode"].Value = dtbl.Rows[i][7].ToString();
				dgv1.Rows[i].Cells["ProductSelect"].Value = dtbl.Rows[i][8].ToString() + " - " + dtbl.Rows[i][9].ToString();
				try {
					// The batch picker is filled for this row with the issued product's code
					// before the saved batch and dates are written in below.
					CodePrd = dtbl.Rows[i][13].ToString();
					dgv1.Rows[i].Cells["DcProdCodeSelect"].Value = CodePrd;
					fillBatch(i);
				} catch (Exception ex) {
				}
				dgv1.Rows[i].Cells["BatchSelect"].Value = dtbl.Rows[i][10].ToString();
				dgv1.Rows[i].Cells["DcMfgSelect"].Value = dtbl.Rows[i][11].ToString();
				dgv1.Rows[i].Cells["DcExpSelect"].Value = dtbl.Rows[i][12].ToString();
				dgv1.Rows[i].Cells["DcProdCodeSelect"].Value = dtbl.Rows[i][13].ToString();
				dgv1.Rows[i].Cells["DcRemarks"].Value = dtbl.Rows[i][14].ToString();
				dgv1.Rows[i].Cells["DcAgRepNo"].Value = dtbl.Rows[i][15].ToString();
				dgv1.Rows[i].Cells["DcRemark1FromRecv"].Value = dtbl.Rows[i]["RprProdRemFromRecv1"].ToString();
				dgv1.Rows[i].Cells["DcRemark2FromRecv"].Value = dtbl.Rows[i]["RprProdRemFromRecv2"].ToString();
				// The sale date goes back as dd/MM/yyyy, the text SaveDetail parses when saving.
				dgv1.Rows[i].Cells["DcDateOfSaleFromRecv"].Value = Convert.ToDateTime(dtbl.Rows[i]["RprProdDateOfSaleFromRecv1"]).ToString("dd/MM/yyyy");
				// Same back is read from the inward line and is only ever ticked here, never
				// cleared.
				SQL = " Select RprSameBack from tReplReceiveDetail " + 
				      "Where RprInwardNo='" + dtbl.Rows[i]["RepRecTranNo"].ToString() + "' " + 
				      " and RprPrdCode='" + dtbl.Rows[i]["RepRecPrdCode"].ToString() + "' and CompID='" + GeneralClass.CompID + "' ";
				DataTable dtCh = GeneralClass.SelectionQuery(SQL);
				if (Convert.ToBoolean(dtCh.Rows[0][0]))
					dgv1.Rows[i].Cells["DcSameBack"].Value = true;
			}
		}

		private void cbStoreSelection_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the store list closes that panel and moves to the party.
			if (e.KeyData == Keys.Return) {
				pnlStoreSelection.Visible = false;
				txtParty.Focus();
			}
		}
	}
}
