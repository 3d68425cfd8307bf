/*
 * Saves and updates a received transport challan (a header row plus one detail row per docket in
 * grid dgv1) through OleDb inside a single transaction on GeneralClass.con. SAVE runs when
 * StatusCheck is false and MODIFY when it is true; each checks the user's rights, resolves the
 * staff code from cbStaffVeh, and then writes. The window title chooses the tables: "Issue To
 * Third Party (Received Docket)" writes to the third-party tables and also stamps each source
 * docket, while other titles write to the plain receive tables. AddChallanParams and
 * AddDocketDetailParams fill the positional parameters that both save and modify rely on.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
namespace DRATAVIO
{
public partial class frmTptDocketChallanReceive : System.Windows.Forms.Form, ICommon
{
	/// <summary>
	/// Inserts a new challan. Confirmation, rights, staff lookup and Validations() all run before
	/// the transaction starts, so an exception from any of them reaches the outer catch with
	/// nothing written.
	/// </summary>
	public void SAVE()
	{
	                
		try
		{
			// StatusCheck true means the form holds an existing challan, so saving is refused and
			// the outer catch shows "Running in Modify Mode".
			if ((StatusCheck == false))
			{
                DialogResult MsgResult = MessageBox.Show("Are you sure to SAVE ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (MsgResult == System.Windows.Forms.DialogResult.Yes)
				{
					// Any user except ADMIN (compared trimmed and case-insensitively) needs this
					// form's row in dtUsrAuthAssigned with OpSave true. Single() throws unless
					// exactly one row matches, and the outer catch shows that exception.
					if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
					{
					    DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
					    if (! Convert.ToBoolean(dr["OpSave"]))
					    {
					        throw new Exception("You Are Not Authorised To Use This Option"); 
					    }
					}
                    // A non-blank staff name is mapped to its PhdCode. First() throws if the typed
                    // name is not in dtPhoneDirAsStaff, and a blank name stores an empty code.
                    if (cbStaffVeh.Text.Trim() != "") CodeStaffVeh = dtPhoneDirAsStaff.AsEnumerable().Where(d => d["PhdName"].ToString() == cbStaffVeh.Text).Select(d => d["PhdCode"].ToString()).First();
					else
					    CodeStaffVeh = "";
                    // Validation
                    Validations();
					
					// From here until Commit, every command is tied to OlTrSave, so a failure in
					// the inner catch rolls back the header, the detail rows and the third-party
					// stamps together.
					OlTrSave = null; OlTrSave = GeneralClass.con.BeginTransaction();
					try
					{
                        OleDbCommand cmd = new OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;
                        // SavePartyLedger runs before the challan rows are inserted, inside the
                        // same try, so an exception from it triggers the rollback.
                        SavePartyLedger();
                        string tblname="tptDocChallanReceive",tblNameDet="tptDocChallanReceiveDetails";
                        string OurRef = "";
						if (this.Text.Equals("Issue To Third Party (Received Docket)"))
						{
							tblname="tptDocChRecIssToThr";
							tblNameDet="tptDocChRecIssToThrDetails";
							OurRef=txtReceiveNo.Text;
						}
						
						// The third-party header has one more column than the plain header.
						// AddChallanParams supplies 22 values, then DestiCode (taken only from the
						// first grid row) and the staff code fill placeholders 23 and 24. The
						// plain branch adds just the staff code, for 23.
						if (this.Text.Equals("Issue To Third Party (Received Docket)"))
						{
							string DestiCode = dgv1.Rows[0].Cells["DestiCode"].Value.ToString();
                            SQL = " Insert Into " + tblname + " Values(?,?,?, ?,?,?, ?,?,?,?, ?,?,?, ?,?,?, ?,?,?,?, ?,?,?,?) ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            AddChallanParams(cmd);
                            AddParam(cmd, DestiCode);
                            AddParam(cmd, CodeStaffVeh);
							cmd.ExecuteNonQuery();
						}
						else
						{
                            SQL = " Insert Into " + tblname + " Values(?,?,?, ?,?,?, ?,?,?,?, ?,?,?, ?,?,?, ?,?,?,?, ?,?,?) ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            AddChallanParams(cmd);
                            AddParam(cmd, CodeStaffVeh);
							cmd.ExecuteNonQuery();
						}
						int I = 0;
						while (I <= dgv1.RowCount - 2)
						{
							string OurRefSub = "";
							// In third-party mode, cell 30 holds the receive number the docket
							// first arrived under. That original detail row (matched on LR number
							// in cell 1) gets this challan's number in DorThrRecvNo, and cell 30
							// is also stored as OurRefSub.
							if (this.Text.Equals("Issue To Third Party (Received Docket)"))
							{
								OurRefSub=dgv1.Rows[I].Cells[30].Value.ToString();
                                SQL = " Update tptDocChallanReceiveDetails set DorThrRecvNo=?  Where DorLrNo=? and tSchrRecvNo=?  and CompId=? and FnYrCode=? ";
                                cmd.CommandText = SQL;
                                cmd.Parameters.Clear();
                                AddParam(cmd, txtReceiveNo.Text);
                                AddParam(cmd, dgv1.Rows[I].Cells[1].Value.ToString());
                                AddParam(cmd, dgv1.Rows[I].Cells[30].Value.ToString());
                                AddParam(cmd, GeneralClass.CompID);
                                AddParam(cmd, GeneralClass.FnYrCode);
								cmd.ExecuteNonQuery();
							}
							
							// Example: receive number "R12" and LR "L5" give "R12 (L5)".
							// ModifyChallanRecdChallan later rebuilds this same string as its
							// DorBookingNo key.
							string TripSheetNo=txtReceiveNo.Text + " (" + dgv1.Rows[I].Cells[1].Value.ToString() +")" ;

                            // The serial I+1 is written into the SQL as a literal, and several
                            // fixed literals sit between the placeholders. The 27 values from
                            // AddDocketDetailParams must therefore stay in exactly this
                            // placeholder order.
                            SQL = " Insert Into " + tblNameDet + " Values (?, ?, ?, " + (I + 1) + ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?, 0, 0, 0, 0, '1900-01-01', ' ', ?, ?, 0, 0, '', '', ?, ?, ?, ?, ?, ? )";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            AddDocketDetailParams(cmd, dgv1.Rows[I], TripSheetNo, OurRefSub);
							cmd.ExecuteNonQuery();
							I = I + 1;
						}
						OlTrSave.Commit();
                        MessageBox.Show("Successfully Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// When TptChallanRecdCommDetAfterSave is set, the commission-details form
						// opens for this receive number. isfromDoubleclick is true only while that
						// form is created and shown.
						if (GeneralClass.TptChallanRecdCommDetAfterSave)
						{
							GeneralClass.BillChallanMode="Invoice";
							GeneralClass.BillChhNoForOpen=txtReceiveNo.Text;
							
							
							GeneralClass.isfromDoubleclick=true;
							frmTptDocChallanRecvCommDetails ChlCommDet=new frmTptDocChallanRecvCommDetails();
							ChlCommDet.MdiParent= MdiParent;
							ChlCommDet.Show();
							GeneralClass.isfromDoubleclick=false;
						}
						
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
				throw new Exception("Running in Modify Mode");
			}
		}
		catch (Exception ex)
		{
            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	/// <summary>
	/// OleDb binds parameters by position, not by the "?" name, so the order of calls must match
	/// the placeholders. Only a value that is itself null becomes ""; callers that call ToString()
	/// first always pass a string.
	/// </summary>
	private static void AddParam(OleDbCommand cmd, object value)
	{
		cmd.Parameters.AddWithValue("?", value ?? "");
	}

	/// <summary>
	/// Adds the 22 header values shared by both insert forms, from company and year through the
	/// three totals. Dates are formatted as yyyy-MM-dd text.
	/// </summary>
	private void AddChallanParams(OleDbCommand cmd)
	{
		AddParam(cmd, GeneralClass.CompID);
		AddParam(cmd, GeneralClass.FnYrCode);
		AddParam(cmd, txtSno.Text);
		AddParam(cmd, txtReceiveNo.Text);
		AddParam(cmd, dtpReceive.Value.ToString("yyyy-MM-dd"));
		AddParam(cmd, txtChallanNo.Text);
		AddParam(cmd, dtpChallan.Value.ToString("yyyy-MM-dd"));
		AddParam(cmd, Pcode);
		AddParam(cmd, Vcode);
		AddParam(cmd, txtGrandTotal.Text);
		AddParam(cmd, txtRemarks.Text);
		AddParam(cmd, txtTotalCase.Text);
		AddParam(cmd, txtTotalWeight.Text);
		AddParam(cmd, txtNoOfCaseShortage.Text);
		AddParam(cmd, txtQtyShortage.Text);
		AddParam(cmd, UnitCodeShort);
		AddParam(cmd, txtNoOfCaseDiamage.Text);
		AddParam(cmd, txtQtyDiamage.Text);
		AddParam(cmd, UnitCodeDiamage);
		AddParam(cmd, txtFreightTotal.Text);
		AddParam(cmd, txtDoorDelvTotal.Text);
		AddParam(cmd, txtOtherTotal.Text);
	}

	/// <summary>
	/// Adds the 27 values for one detail insert. The serial is not among them because callers embed
	/// it in the SQL. Cells passed without ToString() (8, 14, 9, 28, 29) keep their raw type.
	/// </summary>
	private void AddDocketDetailParams(OleDbCommand cmd, DataGridViewRow row, string TripSheetNo, string OurRefSub)
	{
		AddParam(cmd, GeneralClass.CompID);
		AddParam(cmd, GeneralClass.FnYrCode);
		AddParam(cmd, txtReceiveNo.Text);
		AddParam(cmd, row.Cells[1].Value.ToString());
		AddParam(cmd, Convert.ToDateTime(row.Cells[2].Value).ToString("yyyy-MM-dd"));
		AddParam(cmd, row.Cells[16].Value.ToString());
		AddParam(cmd, row.Cells[17].Value.ToString());
		AddParam(cmd, row.Cells[18].Value.ToString());
		AddParam(cmd, row.Cells[19].Value.ToString());
		AddParam(cmd, row.Cells[8].Value);
		AddParam(cmd, row.Cells[14].Value);
		AddParam(cmd, row.Cells[9].Value);
		AddParam(cmd, row.Cells[20].Value.ToString());
		AddParam(cmd, row.Cells[12].Value.ToString());
		AddParam(cmd, row.Cells[6].Value.ToString());
		AddParam(cmd, row.Cells[7].Value.ToString());
		AddParam(cmd, row.Cells[11].Value.ToString());
		AddParam(cmd, row.Cells[15].Value.ToString());
		AddParam(cmd, row.Cells[22].Value.ToString());
		AddParam(cmd, TripSheetNo);
		AddParam(cmd, row.Cells[23].Value.ToString());
		AddParam(cmd, row.Cells[25].Value.ToString());
		AddParam(cmd, row.Cells[26].Value.ToString());
		AddParam(cmd, row.Cells[27].Value.ToString());
		AddParam(cmd, row.Cells[28].Value);
		AddParam(cmd, row.Cells[29].Value);
		AddParam(cmd, OurRefSub);
	}

	/// <summary>
	/// Updates an existing challan. It runs only when StatusCheck is true, and it needs OpModify
	/// for any user other than ADMIN.
	/// </summary>
	public void MODIFY()
	{
		
        DialogResult MsgResult;
		try
		{
			if ((StatusCheck == true))
			{
                MsgResult = MessageBox.Show("Are you sure to Update Challan ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (MsgResult == System.Windows.Forms.DialogResult.Yes)
				{
					if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
					{
					    DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
					    if (! Convert.ToBoolean(dr["OpModify"]))
					    {
					        throw new Exception("You Are Not Authorised To Use This Option"); 
					    }
					
					
					}
					if (cbStaffVeh.Text.Trim() != "")
						CodeStaffVeh=dtPhoneDirAsStaff.AsEnumerable().Where(r=>r["PhdName"].ToString()==cbStaffVeh.Text).Select(d=>d["PhdCode"].ToString()).First();
					else 
						CodeStaffVeh="";
						
					// The trimmed title picks the path: "Transport Challan Receive (Docket)" uses
					// ModifyChallanRecdChallan, and every other title uses ModifyChallanIssToThr.
					if (this.Text.Trim().Equals("Transport Challan Receive (Docket)"))
						ModifyChallanRecdChallan();
					else
						ModifyChallanIssToThr();
				}
			}
			else
			{
				throw new Exception("Running in Save Mode");
			}
		}
		catch (Exception ex)
		{
            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
	}

	/// <summary>
	/// Brings the stored challan in line with the grid. It replaces this receive number's ledger
	/// entries, rewrites the header, updates or inserts each grid docket, and deletes stored
	/// dockets no longer in the grid.
	/// </summary>
	private void ModifyChallanRecdChallan()
	{
		
		
		// The LR numbers already stored are read before the transaction starts, through
		// GeneralClass.SelectionQuery. Doubling single quotes keeps the receive number inside its
		// SQL literal.
		SQL = " Select DorLrNo from tptDocChallanReceiveDetails Where tSchrRecvNo='" + txtReceiveNo.Text.Replace("'", "''") + "' and  " +
                    "CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
        System.Data.DataTable dtExists=GeneralClass.SelectionQuery(SQL);
        List<string> DelvTranNo = dtExists.AsEnumerable().Select(r => r["DorLrNo"].ToString()).ToList();
		
        List<string> LrNos ; LrNos = new List<string>();
                    
		OlTrSave = null; OlTrSave = GeneralClass.con.BeginTransaction();
		try
		{
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

           
            // Both deletes remove this receive number's ledger and bill-adjust rows except those
            // typed "Other Amount Ag. Challan", which survive the modify. SavePartyLedger is
            // called only after these deletes.
            string BeginStr = "Other Amount Ag. Challan";
            SQL = " Delete from tPartyLedger Where PlTranNo=? and " +
                    " PlTranType!='" + BeginStr + "' and  CompId=? and FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddParam(cmd, txtReceiveNo.Text);
            AddParam(cmd, GeneralClass.CompID);
            AddParam(cmd, GeneralClass.FnYrCode);
			cmd.ExecuteNonQuery();
            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=?  and PlaTranType!='" + BeginStr + "' and  CompId=? and FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddParam(cmd, txtReceiveNo.Text);
            AddParam(cmd, GeneralClass.CompID);
            AddParam(cmd, GeneralClass.FnYrCode);
			cmd.ExecuteNonQuery();
            SavePartyLedger();
			
			
            // Every header column except the key is overwritten. The 22 parameters are the 19 SET
            // values, staff code last, followed by receive number, company and year for the WHERE
            // clause.
            SQL = " Update tptDocChallanReceive Set tSchrRecvDate=?, " +
                                                    "tSchrChallanNo=?, " +
                                                    "tSchrChallanDate=?, " +
                                                    "tSchrLdgCode=?, " +
                                                    "tSchrVehCode=?,  tSchrGrandTotal=?, " +
                                                    "tSchrRemarks=?, tSchrTotalCase=?,  " +
                                                    "tSchrTotalWeight=?, tSchrNoOfCaseShort=?, " +
                                                    "tSchrWeightShort= ?, tSchrUnitShort=?, " +
                                                    "tSchrNoOfCaseDiamage=?,  tSchrWeightDiamage=?, " +
                                                    "tSchrUnitDiamage= ?, tSchrFreightTot=?,  " +
                                                    "tSchrDoorDelvTot=?, tSchrOtherChrgsTot=?, " +
                                                    "tSchrPhdCode=?  Where tSchrRecvNo=? and " +
                                                    "CompId=? and FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddParam(cmd, dtpReceive.Value.ToString("yyyy-MM-dd"));
            AddParam(cmd, txtChallanNo.Text);
            AddParam(cmd, dtpChallan.Value.ToString("yyyy-MM-dd"));
            AddParam(cmd, Pcode);
            AddParam(cmd, Vcode);
            AddParam(cmd, txtGrandTotal.Text);
            AddParam(cmd, txtRemarks.Text);
            AddParam(cmd, txtTotalCase.Text);
            AddParam(cmd, txtTotalWeight.Text);
            AddParam(cmd, txtNoOfCaseShortage.Text);
            AddParam(cmd, txtQtyShortage.Text);
            AddParam(cmd, UnitCodeShort);
            AddParam(cmd, txtNoOfCaseDiamage.Text);
            AddParam(cmd, txtQtyDiamage.Text);
            AddParam(cmd, UnitCodeDiamage);
            AddParam(cmd, txtFreightTotal.Text);
            AddParam(cmd, txtDoorDelvTotal.Text);
            AddParam(cmd, txtOtherTotal.Text);
            AddParam(cmd, CodeStaffVeh);
            AddParam(cmd, txtReceiveNo.Text);
            AddParam(cmd, GeneralClass.CompID);
            AddParam(cmd, GeneralClass.FnYrCode);
			cmd.ExecuteNonQuery();
			int I = 0;
			while (I <= dgv1.RowCount - 2)
			{
				string TripSheetNo=txtReceiveNo.Text + " (" + dgv1.Rows[I].Cells[1].Value.ToString() +")" ;
				// A grid docket whose LR number is already stored is updated in place and recorded
				// in LrNos. Any other docket is inserted as a new detail row.
				if (DelvTranNo.Contains(dgv1.Rows[I].Cells[1].Value.ToString()))
				{
					LrNos.Add(dgv1.Rows[I].Cells[1].Value.ToString());
                    // The update locates the row by DorBookingNo, rebuilt as TripSheetNo. Unlike
                    // the insert path, DorSerial takes cell 0 instead of the loop position.
                    SQL = " Update tptDocChallanReceiveDetails Set DorSerial=?,  " +
                           "DorLrDate=?, DorToStation=?, DorConsignee=?, DorConsignor=?, " +
                           "DorCatCode=?, DorNoOfCase=?, DorActualWeight=?,  " +
                           "DorChargedWeight=?, DorUntCode=?,  " +
                           "DorBillingOn=?,DorDeleveryMode=?, " +
                           "DorPayMode=?, DorFreight=?, " +
                           "DorRemarks=?, DorFromStn=?,  " +
                           "DorTransitLRNo=? , DorAgentCode = ?, " +
                           "DorRate = ?, DorPrivateMark = ?,  " +
                           "DorDoorDelvChrg= ?, DorOtherChrg=?  " +
                           "Where DorBookingNo=? and tSchrRecvNo=? and CompId=? and   FnYrCode=? ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    AddParam(cmd, dgv1.Rows[I].Cells[0].Value);
                    AddParam(cmd, Convert.ToDateTime(dgv1.Rows[I].Cells[2].Value).ToString("yyyy-MM-dd"));
                    AddParam(cmd, dgv1.Rows[I].Cells[16].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[17].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[18].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[19].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[8].Value);
                    AddParam(cmd, dgv1.Rows[I].Cells[14].Value);
                    AddParam(cmd, dgv1.Rows[I].Cells[9].Value);
                    AddParam(cmd, dgv1.Rows[I].Cells[20].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[12].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[6].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[7].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[11].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[15].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[22].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[23].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[25].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[26].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[27].Value.ToString());
                    AddParam(cmd, dgv1.Rows[I].Cells[28].Value);
                    AddParam(cmd, dgv1.Rows[I].Cells[29].Value);
                    AddParam(cmd, TripSheetNo);
                    AddParam(cmd, txtReceiveNo.Text);
                    AddParam(cmd, GeneralClass.CompID);
                    AddParam(cmd, GeneralClass.FnYrCode);
					cmd.ExecuteNonQuery();
				}
				else
				{
					string OurRefSub="";
					// OurRefSub stays empty on this path, and the serial is I+1, so a newly added
					// docket takes its grid position as its serial.
					SQL = " Insert Into tptDocChallanReceiveDetails Values (?, ?, ?, " + (I + 1) + ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?, 0, 0, 0, 0, '1900-01-01', ' ', ?, ?, 0, 0, '', '', ?, ?, ?, ?, ?, ?  )";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    AddDocketDetailParams(cmd, dgv1.Rows[I], TripSheetNo, OurRefSub);
					cmd.ExecuteNonQuery();
				}
				I = I + 1;
			}
			// Stored LR numbers that no grid row matched are deleted. Example: stored A, B, C and
			// grid B, D give B updated, D inserted, and A and C deleted. Except also drops
			// duplicate LR numbers, so each is deleted once.
			List<string> LrNosDel; LrNosDel = new List<string>();
			LrNosDel=DelvTranNo.Except(LrNos).ToList();
			I = 0;
			while (I <= LrNosDel.Count - 1)
			{
                SQL = " Delete from tptDocChallanReceiveDetails Where DorLrNo=? and   " +
                        "tSchrRecvNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                AddParam(cmd, LrNosDel[I].ToString());
                AddParam(cmd, txtReceiveNo.Text);
                AddParam(cmd, GeneralClass.CompID);
                AddParam(cmd, GeneralClass.FnYrCode);
				cmd.ExecuteNonQuery();
				
				I = I + 1;
			}
			
			OlTrSave.Commit();
            MessageBox.Show("Successfully Updated", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
			// After the commit, the optional commission-details form opens exactly as it does
			// after SAVE, and then the form is refreshed.
			if ( GeneralClass. TptChallanRecdCommDetAfterSave)
			{
				GeneralClass.BillChallanMode="Invoice";
				GeneralClass.BillChhNoForOpen=txtReceiveNo.Text;
				
				GeneralClass.isfromDoubleclick=true;
				frmTptDocChallanRecvCommDetails ChlCommDet=new frmTptDocChallanRecvCommDetails();
				ChlCommDet.MdiParent= MdiParent;
				ChlCommDet.Show();
				GeneralClass.isfromDoubleclick=false;	
			}
			RefreshForm();
		}
		catch (Exception ex)
		{
            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
			OlTrSave.Rollback();
		}
	}
}
}
