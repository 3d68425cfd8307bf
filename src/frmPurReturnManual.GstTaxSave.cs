/*
 * Writes the tPartyLedger and tTaxPurRet rows for a manual purchase return, replacing the rows an
 * earlier save made for the same return number. SaveTaxExcGST sends every statement through one
 * OleDbCommand on GeneralClass.con enlisted in OlTrSave, so that transaction must already be open
 * and is neither committed nor rolled back here. When StatusCheck is true it first deletes the
 * return's old ledger, tax and excise rows. It then inserts new rows, either per line of
 * dgvTaxDetails when the company tax type is PROD or once for the whole bill from the total fields
 * and cbTax. SetParameters fills the positional placeholders that each statement uses.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Sql;
using Microsoft.Win32;

namespace DRATAVIO
{
	public partial class frmPurReturnManual : System.Windows.Forms.Form, ICommon
	{

		/// <summary>
		/// OleDb binds parameters by position, not by name, so the order of values must match the
		/// order of the '?' placeholders in CommandText. Clearing first lets one command object be
		/// reused for each statement.
		/// </summary>
		private static void SetParameters(OleDbCommand command, params object[] values)
		{
			command.Parameters.Clear();
			foreach (object value in values) {
				// A null value is sent as DBNull.Value, so the column receives SQL NULL instead of
				// the call failing.
				command.Parameters.AddWithValue("?", value ?? DBNull.Value);
			}
		}

		/// <summary>
		/// Needs the form fields TaxType, StatusCheck, dtTaxMasters and OlTrSave to be set before
		/// the call. It overwrites the fields SQL and AcTranType at each step, and writes TaxCode
		/// in the PROD branch.
		/// </summary>
		private void SaveTaxExcGST()
		{
			string strDate;
			// The month and day are not zero-padded, so 5 March 2024 becomes "2024-3-5". This text
			// is what the ledger rows store as their date.
			strDate = dtpPurRetDate.Value.Year + "-" + dtpPurRetDate.Value.Month + "-" + dtpPurRetDate.Value.Day;
			OleDbCommand OcmdSave = new OleDbCommand();
			OcmdSave.Connection = GeneralClass.con;
			// Every statement below runs in the caller's transaction. An exception from any
			// ExecuteNonQuery leaves the rows written so far uncommitted, for the caller to
			// handle.
			OcmdSave.Transaction = OlTrSave;

			//--------------------Delete Old Entry

			if (StatusCheck == true) {

				//Amount Deb/Crd Entry Start

				AcTranType = "Pur/Ret Amount";

				// An exact match on PlTranType only removes rows whose type is exactly "Pur/Ret
				// Amount". The later LIKE deletes also reach the per-line types written below,
				// such as "Pur/Ret Amount X " for a tax named X.
				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Amount Deb/Crd Entry End

				//Tax Deb/Crd Entry Start

				AcTranType = "Pur/Ret Tax";

				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Tax Deb/Crd Entry End

				//Excise Deb/Crd Entry Start

				AcTranType = "Pur/Ret Excise ";

				// The caller's string plus "%" gives a prefix match, so every PlTranType that
				// starts with "Pur/Ret Excise " is removed for this return.
				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Excise Deb/Crd Entry End

				//Cess Deb/Crd Entry Start

				AcTranType = "Pur/Ret Cess on";

				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Cess Deb/Crd Entry End

				//Cess Deb/Crd Entry Start

				AcTranType = "Pur/Ret HE Cess on ";

				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Cess Deb/Crd Entry End

				//Delete Tax Old Entry 
				SQL = " Delete from tTaxPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
				// The tax and excise detail rows are keyed by return number, company and financial
				// year, so all of them go before new tTaxPurRet rows are added.
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Delete Excise Old Entry 
				SQL = " Delete from tExcPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Amount Deb/Crd Entry Start

				AcTranType = "Pur/Ret Amount";

				// This prefix pattern covers the per-tax-line types that the PROD branch writes as
				// "Pur/Ret Amount " + tax name + " ", and the plain "Pur/Ret Amount " used for
				// whole-bill saves.
				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Amount Deb/Crd Entry End

				//Tax Deb/Crd Entry Start

				AcTranType = "Pur/Ret Tax";

				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Tax Deb/Crd Entry End

				//Excise Deb/Crd Entry Start

				AcTranType = "Pur/Ret Excise ";

				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Excise Deb/Crd Entry End

				//Cess Deb/Crd Entry Start

				AcTranType = "Pur/Ret Cess ";

				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Cess Deb/Crd Entry End

				//Cess Deb/Crd Entry Start

				AcTranType = "Pur/Ret HE Cess ";

				SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();

				//Cess Deb/Crd Entry End

			}

			//--------------------
			string Amount, Tax, SGSTTaxCode, SGSTAmtCode, IGSTAmtCode, IGSTTaxCode, CessTaxCode;
			// PROD posts one set of ledger rows for each tax line in the grid. Any other tax type
			// posts one set for the whole bill.
			if (GeneralClass.CompTaxType == "PROD") {
				for (int i = 0; i < dgvTaxDetails.RowCount; i++) {
					// Convert.ToSingle turns a null cell into 0, so empty lines and lines with no
					// taxable amount post no ledger rows. They are still written to tTaxPurRet by
					// the second loop.
					if ((Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)) {

						// Single() throws unless exactly one tax master row has this name.
						DataRow dr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Single();

						// The ledger account codes come from the tax master row, not from the
						// grid. Cell 0 holds the tax name, cell 1 the taxable amount and cell 2
						// the tax amount.
						Amount = dr["Amount"].ToString();
						Tax = dr["Tax"].ToString();

						SGSTAmtCode = dr["CgstAmtCode"].ToString();
						SGSTTaxCode = dr["CgstTaxCode"].ToString();

						IGSTAmtCode = dr["IgstAmtCode"].ToString();
						IGSTTaxCode = dr["IgstTaxCode"].ToString();

						CessTaxCode = dr["CessTaxCode"].ToString();

						// For a local tax type the tax is split into two equal ledger rows.
						// Otherwise the full tax goes to one row under the IGST codes.
						if (TaxType.Equals("Local")) {
							decimal SgstTax = new decimal(0);
							decimal CgstTax = new decimal(0);

							decimal dTaxAmt = new decimal(0);
							dTaxAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
							// The tax in cell 2 is halved for each of the two rows. For example,
							// 18.50 gives 9.25 posted under the Tax code and 9.25 posted under the
							// CgstTaxCode value.
							SgstTax = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
							CgstTax = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;

							//Amount Deb/Crd Entry Start

							AcTranType = "Pur/Ret Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";

							// The seven parameters fill the first seven columns. The amount goes
							// into the tenth column, the financial year into the twelfth, and the
							// eighth, ninth and eleventh columns are set to 0.
							SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,?) ";
							OcmdSave.CommandText = SQL;
							SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, Amount, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, dTaxAmt, GeneralClass.FnYrCode);
							OcmdSave.ExecuteNonQuery();

							//Amount Deb/Crd Entry End

							//SGST Tax Deb/Crd Entry Start

							AcTranType = "Pur/Ret Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";

							SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,?) ";
							OcmdSave.CommandText = SQL;
							SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, Tax, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, SgstTax, GeneralClass.FnYrCode);
							OcmdSave.ExecuteNonQuery();

							AcTranType = "Pur/Ret Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";

							SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,?) ";
							OcmdSave.CommandText = SQL;
							// This second tax row has the same PlTranType as the one above and
							// differs only in its account code and in carrying the other half of
							// the tax.
							SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, SGSTTaxCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, CgstTax, GeneralClass.FnYrCode);
							OcmdSave.ExecuteNonQuery();

							//SGST Tax Deb/Crd Entry End
						} else {
							//Amount Deb/Crd Entry Start

							AcTranType = "Pur/Ret Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";

							// For a non-local tax type the cell value is passed to the provider as
							// it stands, with no decimal conversion.
							SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,?) ";
							OcmdSave.CommandText = SQL;
							SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, IGSTAmtCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, dgvTaxDetails.Rows[i].Cells[1].Value, GeneralClass.FnYrCode);
							OcmdSave.ExecuteNonQuery();

							//Amount Deb/Crd Entry End

							//IGST Tax Deb/Crd Entry Start

							AcTranType = "Pur/Ret Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";

							SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,?) ";
							OcmdSave.CommandText = SQL;
							SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, IGSTTaxCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
							OcmdSave.ExecuteNonQuery();

							//IGST Tax Deb/Crd Entry End
						}
					}

				}
				// This loop stops before the last grid row and does not check the amount. Its
				// index i is stored as the line's serial number, starting at 0.
				for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++) {
					// First() throws if no tax master row has this name.
					TaxCode = dtTaxMasters.AsEnumerable().Where(p => p["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["TaxCode"]).First().ToString();

					// Column order is company, return number, serial, tax code, taxable amount,
					// tax amount and financial year.
					SQL = " Insert into tTaxPurRet values (?,?,?,?,?,?,?)";
					OcmdSave.CommandText = SQL;
					SetParameters(OcmdSave, GeneralClass.CompID, txtPurRetNo.Text.Trim(), i, TaxCode, dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
					OcmdSave.ExecuteNonQuery();

				}
			} else {
				// The bill amount is the total plus the other charges minus the bill discount. For
				// example, 1000 + (50 − 20) = 1030. An empty or non-numeric text box makes
				// Convert.ToDecimal throw.
				decimal Amt = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));

				// Single() throws unless exactly one tax master row has the name shown in cbTax.
				DataRow dr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.ToString()).Single();

				Amount = dr["Amount"].ToString();
				Tax = dr["Tax"].ToString();

				SGSTAmtCode = dr["CgstAmtCode"].ToString();
				SGSTTaxCode = dr["CgstTaxCode"].ToString();

				IGSTAmtCode = dr["IgstAmtCode"].ToString();
				IGSTTaxCode = dr["IgstTaxCode"].ToString();

				CessTaxCode = dr["CessTaxCode"].ToString();

				if (TaxType.Equals("Local")) {
					decimal SgstTax = new decimal(0);
					decimal CgstTax = new decimal(0);

					decimal TaxAmt1 = new decimal(0);

					// The local branch posts the whole bill amount once and splits txtTax in half
					// across two tax rows, as the per-line path does. For example, a tax of 185.40
					// gives 92.70 in each row.
					TaxAmt1 = Convert.ToDecimal(Amt);
					SgstTax = Convert.ToDecimal(txtTax.Text) / 2;
					CgstTax = Convert.ToDecimal(txtTax.Text) / 2;
					//Amount Deb/Crd Entry Start

					AcTranType = "Pur/Ret Amount ";

					SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,? ) ";
					OcmdSave.CommandText = SQL;
					SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, Amount, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, TaxAmt1, GeneralClass.FnYrCode);
					OcmdSave.ExecuteNonQuery();

					//Amount Deb/Crd Entry End

					//Tax Deb/Crd Entry Start

					AcTranType = "Pur/Ret Tax ";

					SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,? ) ";
					OcmdSave.CommandText = SQL;
					SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, Tax, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, SgstTax, GeneralClass.FnYrCode);
					OcmdSave.ExecuteNonQuery();

					AcTranType = "Pur/Ret Tax ";

					SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,? ) ";
					OcmdSave.CommandText = SQL;
					SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, SGSTTaxCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, CgstTax, GeneralClass.FnYrCode);
					OcmdSave.ExecuteNonQuery();

					//Tax Deb/Crd Entry End
				} else {

					//Amount Deb/Crd Entry Start

					AcTranType = "Pur/Ret Amount ";

					SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,? ) ";
					OcmdSave.CommandText = SQL;
					SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, IGSTAmtCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, Amt, GeneralClass.FnYrCode);
					OcmdSave.ExecuteNonQuery();

					//Amount Deb/Crd Entry End

					//Tax Deb/Crd Entry Start

					AcTranType = "Pur/Ret Tax ";

					SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?, 0,0, ?,0,? ) ";
					OcmdSave.CommandText = SQL;
					// The tax amount is sent as the raw txtTax text, not as a converted decimal.
					SetParameters(OcmdSave, GeneralClass.CompID, AcTranType, IGSTTaxCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtPurRetNo.Text.Trim(), strDate, txtTax.Text, GeneralClass.FnYrCode);
					OcmdSave.ExecuteNonQuery();

					//Tax Deb/Crd Entry End

				}

				// The whole-bill tax row always uses serial 0. It takes TaxCode from the form
				// field, which this branch does not assign.
				SQL = " Insert into tTaxPurRet values (?,?,0,?,?, ?,? )";
				OcmdSave.CommandText = SQL;
				SetParameters(OcmdSave, GeneralClass.CompID, txtPurRetNo.Text.Trim(), TaxCode, Amt, txtTax.Text, GeneralClass.FnYrCode);
				OcmdSave.ExecuteNonQuery();
			}
		}
	}
}
