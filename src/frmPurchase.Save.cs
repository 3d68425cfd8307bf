/*
 * Saves a purchase bill, purchase challan or customer replacement receipt, recalculates bill
 * totals, and loads a saved bill back for modifying. SAVE asks for confirmation and checks the
 * user's save permission. It then turns combo text into master codes, recalculates the bill and
 * records missing last rates. Finally it writes the entry inside one transaction held in OlTrSave
 * on GeneralClass.con, rolling back if any step throws. BillChhOpen sets StatusCheck to true,
 * which makes SAVE refuse to run, so a loaded bill cannot be saved again as new. GrandCalc
 * rebuilds the per-tax totals in Taxes and dgvTaxDetails, and DupliCheckFunc checks the serial
 * numbers in dgvSerialNoS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
namespace DRATAVIO
{
    public partial class frmPurchase : Form,ICommon
    {
		/// <summary>
		/// Errors raised outside the inner transaction blocks, such as a failed authorisation or
		/// lookup, reach the outer catch and show as an error message.
		/// </summary>
		public void SAVE()
		{
			DialogResult DiagRes;
			try
			{
				if (StatusCheck == false)
				{
					//Authorisation Check
					DiagRes = MessageBox.Show("Are you sure to Save " + lblHeader.Text + " " + cbPurcType.Text + " ?", "Confirm Record for SAVE", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
					if (DiagRes == System.Windows.Forms.DialogResult.Yes)
					{
						if (GeneralClass.CurrUser.ToUpper().Trim() != "ADMIN")
						{
							// Single throws unless exactly one permission row matches this form's
							// name, and that exception ends the save through the outer catch.
							DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
							if (Convert.ToBoolean(dr["OpSave"]) == false)
							{
								throw new Exception("You Are Not Authorised To Use This Option");
							}
						}

						// The dates are built without zero padding. For example, 5 March 2024
						// becomes "2024-3-5".
						DateInward = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + dtpInwardDate.Value.Day;
						DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
						DateOrder = dtpOrderDate.Value.Year + "-" + dtpOrderDate.Value.Month + "-" + dtpOrderDate.Value.Day;
						DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
						DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;

						// Each line maps the chosen combo text back to its code. First throws when
						// the text matches no row. An empty combo leaves the code field holding
						// whatever value it had before.
						if (cbTransporter.Text.Trim() != "") { CodeTpt = dtTransporter.AsEnumerable().Where(r => r["Transporter"].ToString() == cbTransporter.Text).Select(d => d["TptCode"]).First().ToString(); }
						if (cbTax.Text.Trim() != "") { TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString(); }
						if (cbExcise.Text.Trim() != "") { ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString(); }
						if (cbFreight.Text.Trim() != "") { FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"]).First().ToString(); }
						if (cbOther.Text.Trim() != "") { OtherCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text).Select(d => d["LdgCode"]).First().ToString(); }
						if (cbMisc.Text.Trim() != "") { MiscCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text).Select(d => d["LdgCode"]).First().ToString(); }
						if (cbTCS.Text.Trim() != "") { CodeTcs = dtTcsTaxMas.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTCS.Text).Select(d => d["TaxCode"].ToString()).First(); }

						// With RetCustMode true the party is the cash-sale ledger. Otherwise the
						// ledger is looked up by name with quotes doubled, and Rows[0] throws if
						// no ledger has that name. An empty party box leaves CodeParty and BalType
						// unchanged.
						if (RetCustMode == false)
						{
							if (txtParty.Text.Trim() != "")
							{
								SQL = " Select LdgCode,BalanceType from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";

								DataTable dtTemp = GeneralClass.SelectionQuery(SQL);

								CodeParty = dtTemp.Rows[0][0].ToString();
								BalType = dtTemp.Rows[0][1].ToString();
							}
						}
						else
						{
							CodeParty = GeneralClass.CashSaleLedgerCode;
						}
						DiscCode = GeneralClass.DiscountLedgerCode;
						RoffCode = GeneralClass.RoundOffLedgerCode;

						// These recalculations run before anything is written, so the saved
						// figures match the recalculated ones. CostCalc's result is kept in
						// cCostOth.
						ValidationCheck();
						DiscCalc();

						cCostOth = CostCalc();

						// AutoRound
						if (GeneralClass.PurcBillAutoRoundReqrd == "True")
						{
							AutoRound();
						}

						//Inserting LastRate

						for (int iLR = 0; iLR <= dgv1.RowCount - 2; iLR++)
						{
							// RowCount - 2 leaves out the grid's new-row placeholder. A last-rate
							// row is inserted only for products that have none for this company
							// and year, and existing rows are not changed. These inserts run
							// before the transaction starts, so a rollback does not undo them.
							SQL = " Select PrdCode from mProductLastRate Where PrdCode='" +
								dgv1.Rows[iLR].Cells["DcPrdCode"].Value.ToString() + "' and  CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";

							if (GeneralClass.DataCheck(SQL) == false)
							{
								SQL = " Insert into mProductLastRate Values('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "',  '" +
										dgv1.Rows[iLR].Cells["DcPrdCode"].Value.ToString() + "', " + dgv1.Rows[iLR].Cells["DcRates"].Value + ",   " +
										dgv1.Rows[iLR].Cells["DcRates"].Value + ", " + dgv1.Rows[iLR].Cells["DcTradeRate"].Value + ") ";

								InsUpDeleCall(SQL);
							}
						}
						// The header text chooses between goods receipt and replacement. Within
						// goods receipt, purchase type 0 saves a bill and any other type saves a
						// challan.
						if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
						{
							if (cbPurcType.SelectedIndex == 0)
							{

								OlTrSave = null;
								// All writes in this block share OlTrSave, so the header, details,
								// party and tax rows are committed together or rolled back
								// together.
								OlTrSave = GeneralClass.con.BeginTransaction();
								try
								{
									SavePurchase();
									SavePurchaseDetail();
									SaveParty();
									// A VAT pattern writes VAT tax rows, and every other pattern
									// writes GST rows.
									if (GeneralClass.TaxPattern.Equals("VAT"))
									{
										SaveTaxExcVAT();
									}
									else
									{
										SaveTaxExcGST();
									}
									if (GeneralClass.CompType == "WRB")
									{
										SavePurchaseDetailBLLPL();
									}
									// The commit comes before the message and printing, so a print
									// runs against data that is already saved.
									OlTrSave.Commit();
									MessageBox.Show(" " + lblHeader.Text + " " + cbPurcType.Text + " Saved ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
									if (GeneralClass.AskForPrintAfterPurchaseSaveReqrd == true)
									{
										// When detailed printing is asked for, the print panel
										// opens and the form is not reset. Otherwise the bill
										// prints at once and the form resets.
										if (GeneralClass.AskPrintDetailReqrd == "True")
										{
											GeneralClass.repvar = txtInwardNo.Text;
											panelPrint.Visible = true;
											cbPrintFormat.SelectedIndex = 0;
											cbPrintFormat.Focus();
										}
										else
										{
											PRINT();
											FormReset();
										}
									}
									else
									{
										FormReset();
									}
								}
								catch (Exception ex)
								{
									MessageBox.Show(ex.Message);
									// After a commit or rollback the transaction's Connection is
									// null. The check keeps a failure in the message or print step
									// after a commit from calling Rollback.
									if (OlTrSave.Connection != null) OlTrSave.Rollback();
								}
							}
							else
							{
								//for Chellan

								OlTrSave = null;
								OlTrSave = GeneralClass.con.BeginTransaction();
								try
								{
									SavePurchase();
									SavePurChallanDetail();
									SaveTaxExcChallan();
									OlTrSave.Commit();
									MessageBox.Show(" " + lblHeader.Text + " " + cbPurcType.Text + " Saved ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
									FormReset();
								}
								catch (Exception ex)
								{
									MessageBox.Show(ex.Message);
									if (OlTrSave.Connection != null) OlTrSave.Rollback();
								}
							}
						}
						else
						{
							//REPLACEMENT
							ClassForLocVar.MessageBoxCallType = "Replacement Recd From Customer";
							// The warranty details entered in the message box are copied from
							// ClassForLocVar into this form's fields before the replacement is
							// saved.
							DialogResult DR = frmMessageBox.DisplayForm("Please Enter Warranty Details !!! ");
							MsgRepWarrantyCard = ClassForLocVar.MsgRepWarrantyCard;
							MsgRepBillCopy = ClassForLocVar.MsgRepBillCopy;
							MsgRepServiceBuyRep = ClassForLocVar.MsgRepServiceBuyRep;
							MsgRepDisttBillCopy = ClassForLocVar.MsgRepDisttBillCopy;
							MsgRepBatteryTestReport = ClassForLocVar.MsgRepBatteryTestReport;
							MsgRepDepositorName = ClassForLocVar.MsgRepDepositorName;
							MsgRepReceiverName = ClassForLocVar.MsgRepReceiverName;

							OlTrSave = null;
							OlTrSave = GeneralClass.con.BeginTransaction();
							try
							{
								SaveReplRecv();
								SaveReplRecvDetail();
								SaveTaxExcRepl();
								OlTrSave.Commit();
								MessageBox.Show(" " + lblHeader.Text + " " + cbPurcType.Text + " Saved ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
								FormReset();
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.Message);
								if (OlTrSave.Connection != null) OlTrSave.Rollback();
							}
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
				MessageBox.Show("ERROR " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Per-tax totals are rebuilt only for GST with per-product tax and a positive total. TCS
		/// and the grand total are worked out every time.
		/// </summary>
		private void GrandCalc()
		{
			if (GeneralClass.TaxPattern == "GST")
			{
				if (GeneralClass.CompTaxType == "PROD")
				{
					if (Convert.ToDecimal(txtTotalAmount.Text) > 0)
					{
						decimal tamt, tamt2, tamt3;
						tamt = 0;
						tamt2 = 0;
						tamt3 = 0;

						List<string> Tp = new List<string>();
						// Collects the distinct DcTaxPer tax names, skipping the placeholder row,
						// so each name is totalled once.
						for (int i = 0; i <= dgv1.Rows.Count - 2; i++)
						{
							Tp.Add(dgv1.Rows[i].Cells["DcTaxPer"].Value.ToString().Trim());
						}
						Tp = Tp.Distinct().ToList();

						for (int P = 0; P <= Tp.Count - 1; P++)
						{
							for (int i = 0; i <= NoOfTaxes - 1; i++)
							{
								decimal dTaxableAmt = 0, dTaxAmt = 0, dCessAmt = 0;

								// For each name, every slot with that name gets the sum over
								// product rows and other charges. For example, two "GST 18%" rows
								// with taxable 1000 and 500 and tax 180 and 90 give 1500 and 270.
								if (Taxes[i, 0].Trim().Equals(Tp[P].ToString().Trim()))
								{
									for (int j = 0; j <= dgv1.Rows.Count - 2; j++)
									{
										if (dgv1.Rows[j].Cells["DcTaxPer"].Value.ToString().Trim().Equals(Tp[P].ToString().Trim()))
										{
											dTaxableAmt += Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxOnAmt"].Value);
											dTaxAmt += Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
											dCessAmt += Convert.ToDecimal(dgv1.Rows[j].Cells["DcCessAmt"].Value);
										}
									}
									// In dgvOtherCharges, column 1 is the taxable amount, column 2
									// the tax name and column 3 the tax. Charges add no cess.
									for (int j = 0; j < dgvOtherCharges.RowCount - 1; j++)
									{
										if (dgvOtherCharges.Rows[j].Cells[2].Value.ToString().Trim().Equals(Tp[P].ToString().Trim()))
										{
											dTaxableAmt += Convert.ToDecimal(dgvOtherCharges.Rows[j].Cells[1].Value);
											dTaxAmt += Convert.ToDecimal(dgvOtherCharges.Rows[j].Cells[3].Value);
											dCessAmt += 0;
										}
									}
									// Taxable amount and tax are stored rounded to two places and
									// cess is stored unrounded. The running totals use the
									// unrounded values.
									Taxes[i, 1] = Math.Round(dTaxableAmt, 2).ToString();
									Taxes[i, 2] = Math.Round(dTaxAmt, 2).ToString();
									Taxes[i, 3] = dCessAmt.ToString();

									tamt += Convert.ToDecimal(dTaxableAmt);
									tamt2 += Convert.ToDecimal(dTaxAmt);
									tamt3 += Convert.ToDecimal(dCessAmt);
								}
							}
						}

						//add Hsn Wise TaxAmt
						txtTax.Text = Math.Round(tamt2, 2).ToString();

						// The item total becomes the sum of the taxable amounts, which also
						// includes the taxable amounts of the other charges.
						txtTotalAmount.Text = Math.Round(tamt, 2).ToString();

						if (dgvTaxDetails.Rows.Count > 1)
						{
							// Rows are removed from the second-last row back to the first, so the
							// placeholder row stays.
							for (int R = dgvTaxDetails.Rows.Count - 2; R >= 0; R = R - 1)
							{
								dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[R]);
							}
						}

						TaxNo = 0;
						ExcNo = 0;

						for (int i = 0; i < NoOfTaxes; i++)
						{
							// Only slots with a positive taxable amount get a row. TaxNo counts
							// the rows added and serves as the next row index.
							if (Convert.ToSingle(Taxes[i, 1]) > 0)
							{
								dgvTaxDetails.Rows.Add();
								dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
								dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
								dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
								dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[i, 3];
								TaxNo++;
							}
						}


					}
				}
			}
			//TCS Amt 
			if (cbTCS.SelectedIndex >= 0 && Convert.ToDecimal(txtTotalAmount.Text) > 0 && GeneralClass2.TcsReqrd)
			{
				// TCS applies only when a TCS tax is chosen, the total is positive and TCS is
				// enabled. Otherwise it is set to 0.
				txtTaxPerTCS.Text = dtTcsTaxMas.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTCS.Text).Select(d => d["TaxPer"].ToString()).First();

				decimal CalAmt = 0;
				// With OtherAfterTaxCalc "0" the TCS base adds txtOther. With any other value
				// txtOther is left out.
				if (GeneralClass.OtherAfterTaxCalc == "0")
				{
					//others not included in calcn

					CalAmt = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)
					+ Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtTax.Text);
				}
				else
				{
					//others included in calcn

					CalAmt = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtTax.Text);
				}
				// For example, a base of 10000 at 1% gives a TCS of 100.00.
				txtTaxTCS.Text = Math.Round((Convert.ToDecimal(txtTaxPerTCS.Text) * CalAmt) / 100, 2).ToString();
			}
			else
			{
				txtTaxTCS.Text = "0";
			}
			try
			{
				// Setting "0.00" first means a box that is not numeric leaves the grand total at
				// zero, along with the error message.
				txtGrand.Text = "0.00";
				// Tyre trade subtracts txtOther, which is the QPD discount there. Other company
				// types add it as a charge.
				if (GeneralClass.CompSubType != "Tyre")
				{
					txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text)
					+ Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text)
					+ Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtCess.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtTaxTCS.Text)).ToString();
				}
				else
				{
					txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) - Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtFreight.Text)
					+ Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text)
					+ Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtCess.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtTaxTCS.Text)).ToString();
				}

				Decimal d1 = Convert.ToDecimal(txtGrand.Text);

				d1 = Math.Round(d1, 2);

				txtGrand.Text = Math.Round(d1, 2).ToString();
			}
			catch (Exception)
			{
				MessageBox.Show("Grand Total Calc Error");
			}
		}

		/// <summary>
		/// The serial grid's columns are total, product, serial number, product code and, off the
		/// goods-receipt screen, order number. The last column is added once if it is missing.
		/// </summary>
		private void fillSerialNos(string BlNo)
		{
			try
			{
				if (!dgvSerialNoS.Columns.Contains("RprInwardNo"))
				{
					dgvSerialNoS.Columns.Add("RprInwardNo", "Inward No");
				}
				// Clearing the rows first makes row i of the grid line up with row i of the query
				// result.
				dgvSerialNoS.Rows.Clear();
				DataTable dtTemp;
				int i;
				// Goods receipt reads the purchase serial table. Other screens read
				// tRprSerialDetail, which also gives the order number.
				if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
				{
					SQL = " Select Product, tPurSerialDetail.SerialNo, tPurSerialDetail.PrdCode from tPurSerialDetail  Join mProduct on tPurSerialDetail.PrdCode=mProduct.PrdCode "
					+ " Where PurInwardNo='" + BlNo.Replace("'", "''") + "' and tPurSerialDetail.CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
				}
				else
				{
					SQL = " Select Product, tRprSerialDetail.SerialNo, tRprSerialDetail.PrdCode, RprOrderNo as OrderNo from tRprSerialDetail  Join mProduct on tRprSerialDetail.PrdCode=mProduct.PrdCode "
					+ " Where RprInwardNo='" + BlNo.Replace("'", "''") + "' and tRprSerialDetail.CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
				}
				dtTemp = SelectionQuery(SQL);

				for (i = 0; i <= dtTemp.Rows.Count - 1; i++)
				{
					dgvSerialNoS.Rows.Add();
					// The first cell is a numbering that starts at 1.
					dgvSerialNoS.Rows[i].Cells[0].Value = (i + 1).ToString();
					dgvSerialNoS.Rows[i].Cells[1].Value = dtTemp.Rows[i][0].ToString();
					dgvSerialNoS.Rows[i].Cells[2].Value = dtTemp.Rows[i][1].ToString();
					dgvSerialNoS.Rows[i].Cells[3].Value = dtTemp.Rows[i][2].ToString();
					if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") != 0)
					{
						dgvSerialNoS.Rows[i].Cells[4].Value = dtTemp.Rows[i]["OrderNo"].ToString();
					}
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Puts the form into modify mode for a saved bill. fillTax and fillExcise reset the tax
		/// and excise total arrays before the grids and totals are loaded from the bill.
		/// </summary>
		public void BillChhOpen(string BlNo)
		{
			//mode status
			StatusCheck = true;
			AllLedgerSelect = true;
			chbAgOrder.Enabled = false;

			fillTax();
			fillExcise();
			fillModifiedGrid(BlNo);
			if (GeneralClass.InPurchaseProductRemark2Reqrd == "True" && cbPurcType.SelectedIndex == 0)
			{
				fillPurchaseDetail2(BlNo);
			}

			fillPurchase(BlNo);

			// The tax and excise detail grids are loaded only when tax is chosen per product.
			if (GeneralClass.CompTaxType == "PROD")
			{
				fillTaxGrid(BlNo);
				fillExciseGrid(BlNo);
			}

			if (GeneralClass.SerialNosReqrd == "True")
			{
				fillSerialNos(BlNo);
			}

			if (GeneralClass.CompType == "WRB")
			{
				// Moment fees are summed separately for LIQUOR and BEER rows, skipping the
				// placeholder row.
				MomFeeBeerValue = 0;
				MomFeeLiqValue = 0;
				for (int j = 0; j <= dgv1.Rows.Count - 2; j++)
				{
					if (dgv1.Rows[j].Cells["DcCategory"].Value.ToString().CompareTo("LIQUOR") == 0)
					{
						MomFeeLiqValue = MomFeeLiqValue + Convert.ToDecimal(dgv1.Rows[j].Cells["DcMomentFee"].Value);
					}
					if (dgv1.Rows[j].Cells["DcCategory"].Value.ToString().CompareTo("BEER") == 0)
					{
						MomFeeBeerValue = MomFeeBeerValue + Convert.ToDecimal(dgv1.Rows[j].Cells["DcMomentFee"].Value);
					}
				}
				lblMomentFee.Text = "LIQUOR FEE = " + Math.Round(MomFeeLiqValue, 2).ToString()
				+ "     BEER FEE = " + Math.Round(MomFeeBeerValue, 2).ToString();

				//For BLL PL

				fillPurchaseDetailBLLPL(BlNo);
			}

			lblOldTotal.Visible = true;
			txtOldTotal.Visible = true;
			// txtOldTotal keeps the grand total as it was loaded, so it can be compared with the
			// total after edits.
			txtOldTotal.Text = txtGrand.Text;

			dgvList.Visible = false;
			pnlLedger.Visible = false;
		}

		/// <summary>
		/// dupliSeries becomes true when any two rows share serial text. The break exits only the
		/// inner loop, and the flag stays set.
		/// </summary>
		private void DupliCheckFunc(DataGridView dgv)
		{
			dupliSeries = false;

			for (int i = 0; i <= dgvSerialNoS.Rows.Count - 2; i++)
			{
				for (int j = i + 1; j <= dgvSerialNoS.Rows.Count - 1; j++)
				{
					if (dgvSerialNoS.Rows[i].Cells[2].Value.ToString().CompareTo(dgvSerialNoS.Rows[j].Cells[2].Value.ToString()) == 0)
					{
						dupliSeries = true;
						break;
					}
				}
			}

			// On goods receipt, each serial number is also looked up in other inward numbers of
			// the same company and year. Each match shows the first earlier inward number found
			// and opens pnlSerial, but does not set dupliSeries.
			if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
			{
				for (int i = 0; i <= dgvSerialNoS.Rows.Count - 1; i++)
				{
					SQL = " Select PurInwardNo from tPurSerialDetail Where PrdCode='" + dgvSerialNoS.Rows[i].Cells[3].Value.ToString().Replace("'", "''")
					+ "' and  SerialNo='" + dgvSerialNoS.Rows[i].Cells[2].Value.ToString().Replace("'", "''") + "' and PurInwardNo !='" + txtInwardNo.Text.Replace("'", "''") + "' "
					+ " and  FnYrCode='" + GeneralClass.FnYrCode + "' and CompId='" + GeneralClass.CompID + "' ";
					bool DuChhRes = GeneralClass.DataCheck(SQL);
					if (DuChhRes)
					{
						DataTable DTRes = GeneralClass.SelectionQuery(SQL);
						MessageBox.Show("Serial No : " + dgvSerialNoS.Rows[i].Cells[2].Value.ToString() + " \n\n Of Product : " + dgvSerialNoS.Rows[i].Cells[1].Value.ToString()
						+ " \n\n\t Already Purchased in Recv. No. : " + DTRes.Rows[0][0].ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
						pnlSerial.Visible = true;
					}
				}
			}
		}
	}
}
