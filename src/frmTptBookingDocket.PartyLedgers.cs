/*
 * Rewrites the ledger rows for one transport booking docket (GR) inside the transaction held in
 * OlTrSave. SavePartyLedgers first deletes earlier rows keyed by GR number, transaction type,
 * company and financial year. It then inserts, depending on pay mode and GeneralClass flags, a
 * party debit with its bill-adjust row and a balancing freight sales entry, plus advance-receipt
 * rows and an optional bank reconciliation row. Every statement is placed in the shared SQL field
 * and run by ExecuteSaveCommand, which binds the values by position.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace DRATAVIO
{	
	public partial class frmTptBookingDocket :System.Windows.Forms.Form, ICommon
	{
		private System.Windows.Forms.ComboBox cbBookingNo;
		private System.Windows.Forms.TextBox txtGRNo;
		private System.Windows.Forms.DateTimePicker dtpGRDate;
		private System.Windows.Forms.DateTimePicker dtpBookingDate;
		private System.Windows.Forms.ComboBox cbPayMode;
		
		private System.Windows.Forms.TextBox txtGrandTotal;
		private System.Windows.Forms.TextBox txtAdvancePartyToBeDebit;
		private System.Windows.Forms.TextBox txtChequeNoParty;
		
		#region PartyLedger Variables
		/// <summary>
		/// SQL is shared state: each step assigns it just before calling ExecuteSaveCommand, which
		/// reads it, so the assignment and the call must stay paired and in this order.
		/// </summary>
		private string SQL, CodeParty = "",CodeCashBankAdvParty="";
		/// <summary>
		/// When true, the advance receipt also gets a tBankReconciliation row.
		/// </summary>
		bool BankModeParty=false;
		/// <summary>
		/// Holds the transaction type written as PlTranType; it is reassigned before each group of
		/// deletes or inserts and passed in as a parameter.
		/// </summary>
		string AcTranType;
		/// <summary>
		/// Attached to every command below, so it must already be begun on GeneralClass.con before
		/// SavePartyLedgers runs.
		/// </summary>
		private OleDbTransaction OlTrSave;
		#endregion
		
		#region SavePartyLedgers	
		private void SavePartyLedgers()
		{			
			OleDbCommand OlCmdSave = new OleDbCommand();
			OlCmdSave.Connection = GeneralClass.con;
			// With the transaction attached, all deletes and inserts commit or roll back together;
			// OleDb also refuses a command that lacks it while the connection has a pending
			// transaction.
			OlCmdSave.Transaction = OlTrSave;
			
			DateTime dt=dtpBookingDate.Value;
			// Not zero-padded: month 3 and day 5 give "...-3-5", while the other date values use
			// the padded "yyyy/MM/dd" form. Only the last bill-adjust parameter gets this value.
			string dtImage=dt.Year+"-"+dt.Month+"-"+dt.Day;
			decimal DrTotal;
			
			AcTranType = "Freight Charges (Booking)";
			// These deletes run for every pay mode, so a docket saved again under a different pay
			// mode keeps none of its old booking or freight rows.
			SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
			SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
			AcTranType = "Freight/Other Charge";
			SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
			
			// Ledger rows are posted here only when no separate bill is required for this pay
			// mode; otherwise only the deletes above take effect.
			if(cbPayMode.Text.Trim().Equals("Paid") && !GeneralClass.TptBillReqrdInCasePaidGR)
			{
				AcTranType = "Freight Charges (Booking)";
				SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
				ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
				SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and  CompId=? and FnYrCode=? ";
				ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
								
				AcTranType = "Freight/Other Charge";
				SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
				ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
				
				
				// For example, a grand total of 1000.50 and an advance of 200 give 1200.50. Empty
				// or non-numeric text makes Convert.ToDecimal throw, so the exception leaves the
				// method before any insert.
				DrTotal = Math.Round(Convert.ToDecimal(txtGrandTotal.Text) + Convert.ToDecimal(txtAdvancePartyToBeDebit.Text), 2);
				
				AcTranType = "Freight Charges (Booking)";
				// Party row: the twelve values put DrTotal in the eleventh column and zeros in the
				// three amount columns before it.
				SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?,?,?, ?,?,?) "; 
				ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text.Trim(),
					cbBookingNo.Text, txtGRNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"),
					0, 0, 0, DrTotal, GeneralClass.FnYrCode);
				
				// Bill-adjust row: the fixed ' ' literal sits between the narration and the
				// fourteen bound values. The narration is "GR Dt. d-M-yyyy" with no padding, and
				// DrTotal fills both amount slots.
				SQL = " Insert into tParLedgBillAdjust values (?,?,?,?, ?,?,?,?,?, ?,' ', ?,?,?,?) "; 
				ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text.Trim(),
					cbBookingNo.Text, txtGRNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"),
					0, DrTotal, txtGRNo.Text+" Dt. "+dtpBookingDate.Value.Day+"-"+dtpBookingDate.Value.Month+"-"+dtpBookingDate.Value.Year,
					dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, DrTotal, dtImage);
				
				AcTranType = "Freight/Other Charge";
				// Balancing entry to the configured freight sales ledger. The '' literal fills the
				// fifth column, leaving eleven parameters, and DrTotal goes in the tenth column,
				// opposite the party row's eleventh.
				SQL = " Insert into tPartyLedger values (?,?,?, ?, '',?,?,?,?,  ?,?,?) "; 
				ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, GeneralClass.TptBookingFreightSalesLdgCodeForBillNotReqrd,
					txtGRNo.Text, txtGRNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"),
					0, 0, DrTotal, 0, GeneralClass.FnYrCode);
				
				
			}
			else if(cbPayMode.Text.Trim().Equals("To Pay") && !GeneralClass.TptBillReqrdInCaseToPayGR)
			{
				AcTranType = "Freight Charges (Booking)";
				SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
				ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
				SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and  CompId=? and FnYrCode=? ";
				ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
								
				AcTranType = "Freight/Other Charge";
				SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
				ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
				
				AcTranType = "Freight/Other Charges (Booking)";
				SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
				ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
				
				// Same total as in the Paid branch; the To Pay case posts identical rows.
				DrTotal = Math.Round(Convert.ToDecimal(txtGrandTotal.Text) + Convert.ToDecimal(txtAdvancePartyToBeDebit.Text), 2);
				
				AcTranType = "Freight Charges (Booking)";
				SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?,?,?, ?,?,?) "; 
				ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text.Trim(),
					cbBookingNo.Text, txtGRNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"),
					0, 0, 0, DrTotal, GeneralClass.FnYrCode);
				
				SQL = " Insert into tParLedgBillAdjust values (?,?,?,?, ?,?,?,?,?, ?,' ', ?,?,?,?) "; 
				ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text.Trim(),
					cbBookingNo.Text, txtGRNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"),
					0, DrTotal, txtGRNo.Text+" Dt. "+dtpBookingDate.Value.Day+"-"+dtpBookingDate.Value.Month+"-"+dtpBookingDate.Value.Year,
					dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, DrTotal, dtImage);
				
				AcTranType = "Freight/Other Charge";
				SQL = " Insert into tPartyLedger values (?,?,?, ?, '',?,?,?,?,  ?,?,?) "; 
				ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, GeneralClass.TptBookingFreightSalesLdgCodeForBillNotReqrd,
					txtGRNo.Text, txtGRNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"),
					0, 0, DrTotal, 0, GeneralClass.FnYrCode);
				
				
				
			}
			
			// Advance-related rows are always cleared, so saving again with a zero advance removes
			// any earlier advance entries.
			AcTranType = "Freight/Other Charges (Booking)";
			SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
			SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
			
			AcTranType = "Recd. Ag. GR/LR No. ";
			SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
			SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
			// Receipt rows are also matched by booking number in the inward-number column, which
			// removes rows filed under this booking even when their GR number differs.
			SQL = " Delete from tPartyLedger Where PLInwardNo=? and PlTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, cbBookingNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
			SQL = " Delete from tParLedgBillAdjust Where PLaInwardNo=? and PlaTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, cbBookingNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
			// The bank row for the receipt is always removed and is recreated below only when
			// BankModeParty is set.
			SQL = " Delete from tBankReconciliation Where BrTranNo=? and BrTranType=? and  CompId=? and FnYrCode=? ";
			ExecuteSaveCommand(OlCmdSave, txtGRNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
								
			// Throws on empty or non-numeric text, just like the DrTotal computation.
			if(Convert.ToDecimal(txtAdvancePartyToBeDebit.Text) > 0)
			{ 
				decimal AdvanceParty = Convert.ToDecimal(txtAdvancePartyToBeDebit.Text);
				
				// When this flag is set, the advance is also billed to the party as its own debit,
				// with a matching bill-adjust row.
				if(GeneralClass.TptBillingAfterAdvanceDeductionReqrd)
				{
					AcTranType = "Freight/Other Charges (Booking)";
					SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?,?,?, ?,?,?) "; 
					ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text.Trim(),
						cbBookingNo.Text, txtGRNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"),
						0, 0, 0, AdvanceParty, GeneralClass.FnYrCode);
					
					SQL = " Insert into tParLedgBillAdjust values (?,?,?,?, ?,?,?,?,?, ?,' ', ?,?,?,?) "; 
					ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text.Trim(),
						cbBookingNo.Text, txtGRNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"),
						0, AdvanceParty, txtGRNo.Text+" Dt. "+dtpBookingDate.Value.Day+"-"+dtpBookingDate.Value.Month+"-"+dtpBookingDate.Value.Year,
						dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, AdvanceParty, dtImage);
				}
				
				// Receipt: the party is credited with the advance in the tenth column, dated by
				// the GR date, while its bill-adjust row below uses the booking date with the
				// amount in the first amount slot.
				AcTranType = "Recd. Ag. GR/LR No. ";
				SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?,?,?,  ?,?,?) "; 
				ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text.Trim(),
					cbBookingNo.Text.Trim(), txtGRNo.Text.Trim(), dtpGRDate.Value.ToString("yyyy/MM/dd"),
					0, 0, AdvanceParty, 0, GeneralClass.FnYrCode);
				
				SQL = " Insert into tParLedgBillAdjust values (?,?,?,?, ?,?,?,?, ?, ?,' ', ?,?,?,?) "; 
				ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, CodeParty, txtGRNo.Text.Trim(),
					cbBookingNo.Text, txtGRNo.Text.Trim(), dtpBookingDate.Value.ToString("yyyy/MM/dd"),
					AdvanceParty, 0, txtGRNo.Text+" Dt. "+dtpBookingDate.Value.Day+"-"+dtpBookingDate.Value.Month+"-"+dtpBookingDate.Value.Year,
					dtpBookingDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, AdvanceParty, dtImage);
				
				// The cash or bank ledger in CodeCashBankAdvParty gets the same amount in the
				// eleventh column, balancing the party credit above.
				SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?,?,?, ?, ?,?) "; 
				ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, AcTranType, CodeCashBankAdvParty, txtGRNo.Text.Trim(),
					cbBookingNo.Text.Trim(), txtGRNo.Text.Trim(), dtpGRDate.Value.ToString("yyyy/MM/dd"),
					0, 0, 0, AdvanceParty, GeneralClass.FnYrCode);
				
				//// For Bank Entry
				if(BankModeParty)
				{
					// Eight bound values follow the literal 'Dr'; a fixed '1900-01-01' and an
					// empty string fill the last columns. The date here uses dashes, not the
					// slashes of the ledger rows.
					SQL = " Insert Into tBankReconciliation Values (?,?, ?,?, ?,?,?,'Dr', ?,'1900-01-01','')";
					ExecuteSaveCommand(OlCmdSave, GeneralClass.CompID, GeneralClass.FnYrCode, CodeCashBankAdvParty,
						AcTranType, txtGRNo.Text.Trim(), dtpGRDate.Value.ToString("yyyy-MM-dd"), AdvanceParty, txtChequeNoParty.Text);
				}
				
			}
		}
		
		/// <summary>
		/// OleDb binds ? placeholders strictly by order and ignores the names, so values must
		/// follow the column order of SQL. Clearing the parameters is needed because the same
		/// command object is reused for every statement, and a null value is sent as an empty
		/// string instead.
		/// </summary>
		private void ExecuteSaveCommand(OleDbCommand OlCmdSave, params object[] values)
		{
			OlCmdSave.CommandText = SQL;
			OlCmdSave.Parameters.Clear();
			foreach(object value in values)
			{
				OlCmdSave.Parameters.AddWithValue("?", value ?? string.Empty);
			}
			OlCmdSave.ExecuteNonQuery();
		}
		#endregion
	}
}
