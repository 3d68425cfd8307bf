/*
 * Builds a transport bill from received-challan GR/LR rows for a chosen party or consignee, and
 * saves, lists, reopens, deletes and prints such bills. Typing in txtParty fills a party lookup.
 * Once a party is chosen, typing in txtProduct lists that ledger's unbilled GR rows, and Enter in
 * the row remark box adds or updates a dgv1 line and recomputes the totals. SaveBill writes the
 * bill header, its detail lines, a party-ledger row and, for bill-by-bill ledgers, a bill-adjust
 * row in one transaction, and flags each source challan row as billed. DELETE reverses those
 * writes. StatusCheck separates a new bill (false) from one opened from the list (true), and both
 * SAVE and DELETE depend on it.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
namespace DRATAVIO
{
	public class frmTptDocketRecdBill : Form, ICommon
	{
		/// <summary>
		/// Scratch text for the query being built; almost every method overwrites it before use, so
		/// it holds no state between calls.
		/// </summary>
		private string SQL = string.Empty;

		/// <summary>
		/// Party name of the dgvPartyDetails row last entered, set by dgvPartyDetails_RowEnter and
		/// copied into txtParty when Enter is pressed.
		/// </summary>
		private string Pname = "";

		private string Pplace = "";

		/// <summary>
		/// GR/LR number taken from the picked dgvProductDetails row before it is placed in
		/// txtProduct.
		/// </summary>
		private string PrdName = "";

		/// <summary>
		/// Ledger code for the party name in txtParty. It is re-resolved on txtParty leave, on each
		/// txtProduct change and again in SAVE, and Validation refuses an empty value.
		/// </summary>
		private string CodeParty = "";

		/// <summary>
		/// Transaction-type text written into both tPartyLedger and tParLedgBillAdjust by SaveBill.
		/// </summary>
		private string AcTranType = "";

		/// <summary>
		/// Set by a double-click on a dgv1 row and cleared by LrRowModify, so the next Enter in the
		/// remark box updates that row instead of adding one.
		/// </summary>
		private bool modifyMode = false;

		/// <summary>
		/// False while composing a new bill and true after BillOpen loads a saved one. SAVE refuses
		/// to run when it is true, DELETE runs only when it is true, and Ctrl+E is ignored when it
		/// is true.
		/// </summary>
		private bool StatusCheck = false;

		/// <summary>
		/// Index of the double-clicked dgv1 row; rowno receives the same value and is the one
		/// LrRowModify writes through.
		/// </summary>
		private int RowIndexNo = 0;

		/// <summary>
		/// Set by LrRowAddModify to the index the next added row will take.
		/// </summary>
		private int rno = 0;

		private int rowno = 0;

		/// <summary>
		/// Transaction opened by SaveBill or DELETE on the shared GeneralClass.con; each of those
		/// methods replaces it with a new one.
		/// </summary>
		private OleDbTransaction OlTrSave = null;

		/// <summary>
		/// Credit days read from mLedger in SAVE; SaveBill adds them to the bill date to get the
		/// due date for bill-by-bill ledgers.
		/// </summary>
		private int dday = 0;

		/// <summary>
		/// Ledger balance type read in SAVE; only the exact text "Bill By Bill" makes SaveBill
		/// write a tParLedgBillAdjust row.
		/// </summary>
		private string BalType = "";

		/// <summary>
		/// Stops cbPrintFormat_KeyDown from starting a second report action on a repeated Enter;
		/// PRINT clears it before the format panel is shown.
		/// </summary>
		private bool EnterKeyPressedForPrint = false;

		private IContainer components = null;

		private Panel pnlLedger;

		private Label label2;

		private Label label3;

		private Label lblLedgMobile;

		private Label lblLedgAddress;

		/// <summary>
		/// Party lookup grid inside pnlLedger, bound to the result of txtParty_TextChanged with a
		/// blank row appended at its end.
		/// </summary>
		private DataGridView dgvPartyDetails;

		private Label lblGRAmount;

		private Label lblGRDateSelect;

		private Label lblRemarksProd;

		private Label lblGRNoSelect;

		private Label lblParty;

		private Label lblCoverNoteDate;

		private TextBox txtSuppleInvNo;

		private Label lblSuppInvNo;

		private DateTimePicker dtpSupple;

		/// <summary>
		/// Hidden box holding the numeric serial (SdrSno) of the bill, while txtSuppleInvNo holds
		/// the formatted invoice number built from it.
		/// </summary>
		private TextBox txtSno;

		private TextBox txtParty;

		private RichTextBox rtbPartyDetails;

		private Label lblPartyAddress;

		private Panel panel1;

		private DataGridView dgvList;

		/// <summary>
		/// GR picker rebuilt on each txtProduct change. It ends with a blank row because Enter in a
		/// DataGridView moves the current cell one row down before KeyPress fires.
		/// </summary>
		private DataGridView dgvProductDetails;

		private Label lblRemarks;

		private TextBox txtRemarksBill;

		private TextBox txtGrandTotal;

		private Label lblGrand;

		/// <summary>
		/// Bill lines, with cells 0 Sr, 1 challan no, 2 GR no, 3 GR date, 4 amount, 5 labour, 6
		/// delivery and 7 remarks. The grid keeps the user-add row at its end, so every loop stops
		/// at Count - 1 and an empty bill has a Count of 1.
		/// </summary>
		private DataGridView dgv1;

		private DateTimePicker dtpGRDate;

		private TextBox txtGRAmount;

		private TextBox txtRemarkSelect;

		private TextBox txtProduct;

		private Label label1;

		/// <summary>
		/// Item 0 is PARTY and item 1 is CONSIGNEE; the index picks the lookup filter, the GR
		/// query, and which billed flag and invoice column SaveBill and DELETE set on challan rows.
		/// </summary>
		private ComboBox cbBillTo;

		private TextBox txtChallanNo;

		private Label label4;

		private Label label6;

		private Label label5;

		private TextBox txtLabour;

		private TextBox txtDelivery;

		private TextBox txtDeliveryTot;

		private Label label7;

		private TextBox txtSubTotal;

		private Label label8;

		private TextBox txtLabourTot;

		private Label label9;

		private DataGridViewTextBoxColumn Sr;

		private DataGridViewTextBoxColumn DcChallanNo;

		private DataGridViewTextBoxColumn DcGRNo;

		private DataGridViewTextBoxColumn DcGrDate;

		private DataGridViewTextBoxColumn DcGrAmount;

		private DataGridViewTextBoxColumn DcLabour;

		private DataGridViewTextBoxColumn DcDelivery;

		private DataGridViewTextBoxColumn BillRemarks;

		private Panel panelPrint;

		private Button btnClosePnlPrint;

		private Label label13;

		private ComboBox cbPrintFormat;

		private Label label11;

		private PrintDialog printDialog1;

		private PrintDocument printDocument1;

		public frmTptDocketRecdBill()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
		/// null into an empty string; for example A'B becomes A''B.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		private static void SetParameters(OleDbCommand command, params object[] values)
		{
			command.Parameters.Clear();
			for (int i = 0; i < values.Length; i++)
			{
				command.Parameters.AddWithValue("@p" + i, values[i]);
			}
		}

		/// <summary>
		/// Positions the form, selects PARTY, resets the form for a new bill and then resizes the
		/// lookup panel and pickers, which the designer creates small.
		/// </summary>
		private void frmTptSupplementryBill_Load(object sender, EventArgs e)
		{
			base.Top = 5;
			base.Left = 65;
			this.cbBillTo.SelectedIndex = 0;
			this.RefreshForm();
			this.pnlLedger.Width = 846;
			this.pnlLedger.Height = 384;
			this.dgvPartyDetails.Width = 842;
			this.dgvPartyDetails.Height = 331;
			this.dgvProductDetails.Width = 655;
			this.dgvProductDetails.Height = 351;
			// This runs after RefreshForm, which sets both dates to now, so that a session past
			// the financial-year end starts on the year's last day instead.
			if (DateTime.Now < GeneralClass.FinyrEnd)
			{
				this.dtpGRDate.Value = DateTime.Now;
				this.dtpSupple.Value = DateTime.Now;
			}
			else
			{
				this.dtpGRDate.Value = GeneralClass.FinyrEnd;
				this.dtpSupple.Value = GeneralClass.FinyrEnd;
			}
		}

		/// <summary>
		/// Form-wide shortcuts are handled here before the focused control sees them; returning
		/// true consumes the key, and any other key goes through the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
			case Keys.End:
				this.txtRemarksBill.Focus();
				break;
			case Keys.F5:
				this.RefreshForm();
				break;
			// Ctrl+E works only for a new bill: it shows the hidden serial and enables the invoice
			// number so both can be edited by hand.
			case Keys.E | Keys.Control:
				if (!this.StatusCheck)
				{
					this.txtSno.Visible = true;
					this.txtSuppleInvNo.Enabled = true;
					this.txtSuppleInvNo.Focus();
				}
				break;
			case Keys.S | Keys.Control:
				this.SAVE();
				break;
			case Keys.M | Keys.Control:
				this.MODIFY();
				break;
			case Keys.D | Keys.Control:
				this.DELETE();
				break;
			case Keys.X | Keys.Control:
				this.CLOSE();
				break;
			case Keys.L | Keys.Control:
				this.LIST();
				break;
			case Keys.H | Keys.Control:
				this.SHOW();
				break;
			case Keys.P | Keys.Control:
				this.PRINT();
				break;
			default:
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}

		/// <summary>
		/// Returns the form to a new-bill state and asks fillSeries for the next serial and invoice
		/// number.
		/// </summary>
		public void RefreshForm()
		{
			this.txtSno.Visible = false;
			this.txtSuppleInvNo.Enabled = false;
			this.fillSeries();
			this.txtParty.Text = "";
			this.pnlLedger.Visible = false;
			this.dtpSupple.Value = DateTime.Now;
			this.txtProduct.Text = "";
			this.dgvProductDetails.Visible = false;
			this.dtpGRDate.Value = DateTime.Now;
			this.txtLabour.Text = "0";
			this.txtDelivery.Text = "0";
			this.txtLabourTot.Text = "0";
			this.txtDeliveryTot.Text = "0";
			this.txtGRAmount.Text = "0";
			this.txtRemarkSelect.Text = "";
			this.txtGrandTotal.Text = "0";
			this.StatusCheck = false;
			this.dgvList.Visible = false;
			// Clearing leaves only the user-add row, which Validation treats as a bill with no
			// lines.
			this.dgv1.Rows.Clear();
		}

		/// <summary>
		/// Each failed check throws with a user-facing message, which SAVE's catch block shows in a
		/// warning box.
		/// </summary>
		private void Validation()
		{
			if (this.txtParty.Text == "" || this.CodeParty == "")
			{
				throw new Exception("Party Not Selected");
			}
			// A Count of 1 means only the user-add row is present, so no GR/LR line has been
			// added.
			if (this.dgv1.Rows.Count == 1)
			{
				throw new Exception("No GR/LR Added");
			}
			if (Convert.ToSingle(this.txtGrandTotal.Text) == 0f)
			{
				throw new Exception("Check Grand Total");
			}
			// Both bounds are inclusive: a date exactly equal to FinYrSt or FinyrEnd passes.
			if (DateTime.Compare(this.dtpSupple.Value, GeneralClass.FinYrSt) < 0 || DateTime.Compare(this.dtpSupple.Value, GeneralClass.FinyrEnd) > 0)
			{
				throw new Exception("Invoice Date is Out of Financial Year ! Can't Save !!");
			}
		}

		/// <summary>
		/// Order: confirm, check permission, re-read the party's ledger details, validate, then
		/// write. Any failure before SaveBill is shown as a warning and nothing is written.
		/// </summary>
		public void SAVE()
		{
			if (!this.StatusCheck)
			{
				DialogResult dialogResult = MessageBox.Show("Are you sure to SAVE BILL ? ", "Confirmation for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dialogResult == DialogResult.Yes)
				{
					try
					{
						// ADMIN is matched after upper-casing and trimming and skips the
						// permission lookup; other users need their row for this form to allow
						// saving.
						if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
						{
							// Single throws when the user has no row, or more than one row, for
							// this form name; the catch below shows that as the message.
							DataRow dataRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where((DataRow r) => r["FormName"].ToString() == this.Name).Single<DataRow>();
							if (!Convert.ToBoolean(dataRow["OpSave"]))
							{
								throw new Exception("You Are Not Authorised To Use This Option");
							}
						}
						// Looking the party up again by exact name makes CodeParty match the text
						// even if txtParty never lost focus, and loads the credit days and balance
						// type that SaveBill needs.
						this.SQL = " Select LdgCode, CrDays, BalanceType from mLedger Where Party='" + SqlText(this.txtParty.Text) + "' ";
						DataTable dtParty = GeneralClass.SelectionQuery(this.SQL);
						if (dtParty.Rows.Count > 0)
						{
							this.CodeParty = dtParty.Rows[0][0].ToString();
							// A null CrDays fails this conversion, so the save stops with that
							// error.
							this.dday = Convert.ToInt32(dtParty.Rows[0][1]);
							this.BalType = dtParty.Rows[0][2].ToString();
						}
						else
						{
							throw new Exception("Select Party Properly");
						}
						this.Validation();
						this.SaveBill();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			else
			{
				MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// All writes share OlTrSave: header, then for each grid line a detail row and a challan
		/// billed flag, then the party-ledger row and the optional bill-adjust row. Commit happens
		/// only after all of them succeed, and any exception rolls the whole bill back.
		/// </summary>
		private void SaveBill()
		{
			this.OlTrSave = null;
			this.OlTrSave = GeneralClass.con.BeginTransaction();
			try
			{
				OleDbCommand oleDbCommand = new OleDbCommand();
				oleDbCommand.Connection = GeneralClass.con;
				oleDbCommand.Transaction = this.OlTrSave;
				// No column list is given, so the eleven values must follow the table's column
				// order exactly.
				this.SQL = " Insert Into dbo.tptSaleDocketRecd Values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
				oleDbCommand.CommandText = this.SQL;
				SetParameters(oleDbCommand, GeneralClass.CompID, GeneralClass.FnYrCode, this.txtSno.Text, this.CodeParty, this.txtSuppleInvNo.Text, this.dtpSupple.Value.ToString("yyyy/MM/dd"), this.txtGrandTotal.Text, this.txtRemarksBill.Text, this.txtSubTotal.Text, this.txtLabourTot.Text, this.txtDeliveryTot.Text);
				oleDbCommand.ExecuteNonQuery();
				int rowIndex = 0;
				// Stops before the user-add row at the end of dgv1.
				while (rowIndex < this.dgv1.Rows.Count - 1)
				{
					this.SQL = " Insert Into dbo.tptSaleDocketRecdDetails Values(?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
					oleDbCommand.CommandText = this.SQL;
					// The detail values are not in grid order: remarks (cell 7) come before labour
					// (cell 5) and delivery (cell 6), following the placeholder order.
					SetParameters(oleDbCommand, GeneralClass.CompID, GeneralClass.FnYrCode, this.txtSuppleInvNo.Text, this.dgv1.Rows[rowIndex].Cells[0].Value, this.dgv1.Rows[rowIndex].Cells[1].Value.ToString(), this.dgv1.Rows[rowIndex].Cells[2].Value.ToString(), this.dgv1.Rows[rowIndex].Cells[4].Value, this.dgv1.Rows[rowIndex].Cells[7].Value.ToString(), this.dgv1.Rows[rowIndex].Cells[5].Value, this.dgv1.Rows[rowIndex].Cells[6].Value);
					oleDbCommand.ExecuteNonQuery();
					// The challan detail row is matched on LR number (cell 2), challan number
					// (cell 1) and company, and stamped with this invoice number under the party
					// or consignee flag chosen in cbBillTo.
					if (this.cbBillTo.SelectedIndex == 0)
					{
						this.SQL = " Update dbo.tptDocChallanReceiveDetails set DorBilledParty=1, DorBilledPartyInvNo=?  Where DorLrNo=? and tSchrRecvNo=?  and CompId=? ";
						oleDbCommand.CommandText = this.SQL;
						SetParameters(oleDbCommand, this.txtSuppleInvNo.Text, this.dgv1.Rows[rowIndex].Cells[2].Value.ToString(), this.dgv1.Rows[rowIndex].Cells[1].Value.ToString(), GeneralClass.CompID);
						oleDbCommand.ExecuteNonQuery();
					}
					else if (this.cbBillTo.SelectedIndex == 1)
					{
						this.SQL = " Update dbo.tptDocChallanReceiveDetails set DorBilledConsignee=1, DorBilledConsigneeInvNo=?  Where DorLrNo=? and tSchrRecvNo=?  and CompId=? ";
						oleDbCommand.CommandText = this.SQL;
						SetParameters(oleDbCommand, this.txtSuppleInvNo.Text, this.dgv1.Rows[rowIndex].Cells[2].Value.ToString(), this.dgv1.Rows[rowIndex].Cells[1].Value.ToString(), GeneralClass.CompID);
						oleDbCommand.ExecuteNonQuery();
					}
					rowIndex++;
				}
				this.AcTranType = "Invoice Ag.Received Docket";
				// The literal '0' and 0 values fill fixed ledger columns, and the grand total goes
				// into the single ? between them.
				this.SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, ?, 0, 0, ?) ";
				oleDbCommand.CommandText = this.SQL;
				SetParameters(oleDbCommand, GeneralClass.CompID, this.AcTranType, this.CodeParty, this.txtSuppleInvNo.Text, this.txtSuppleInvNo.Text, this.dtpSupple.Value.ToString("yyyy/MM/dd"), this.txtGrandTotal.Text, GeneralClass.FnYrCode);
				oleDbCommand.ExecuteNonQuery();
				if (this.BalType.CompareTo("Bill By Bill") == 0)
				{
					// The due date is the bill date plus credit days; with 10 credit days, a bill
					// on day 25 of a 30-day month falls due on day 5 of the next month.
					DateTime dateTime = this.dtpSupple.Value.AddDays(this.dday);
					// Written as year-month-day without zero padding, so month 3 and day 5 give a
					// string ending in -3-5.
					string dueDate = dateTime.Year + "-" + dateTime.Month + "-" + dateTime.Day;
					string narration = this.txtSuppleInvNo.Text + " Dt. " + this.dtpSupple.Value.Day + "-" + this.dtpSupple.Value.Month + "-" + this.dtpSupple.Value.Year;
					this.SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '0', ?, ?, 0, ?, ?, ' ', ?, ?, ?, ?) ";
					oleDbCommand.CommandText = this.SQL;
					SetParameters(oleDbCommand, GeneralClass.CompID, this.AcTranType, this.CodeParty, this.txtSuppleInvNo.Text.Trim(), this.txtSuppleInvNo.Text.Trim(), this.dtpSupple.Value.ToString("yyyy/MM/dd"), this.txtGrandTotal.Text, narration, this.dtpSupple.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, this.txtGrandTotal.Text, dueDate);
					oleDbCommand.ExecuteNonQuery();
				}
				// RefreshForm after commit also pulls the next serial, because this bill now
				// counts in max(SdrSno).
				this.OlTrSave.Commit();
				MessageBox.Show("Bill Saved successfully", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.RefreshForm();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				// The message is shown before the rollback, and nothing written in this call
				// remains afterwards.
				this.OlTrSave.Rollback();
			}
		}

		public void MODIFY()
		{
		}

		/// <summary>
		/// Works only on a bill opened from the list. In one transaction it deletes the header and
		/// details by invoice number, company and financial year, clears the billed flag on the
		/// challan rows now shown in dgv1 under the current cbBillTo choice, and deletes the
		/// matching ledger and bill-adjust rows.
		/// </summary>
		public void DELETE()
		{
			try
			{
				DialogResult dialogResult = MessageBox.Show("Are you sure to Delete " + this.Text + " ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					// Same permission rule as SAVE, but checked against the OpDelete column.
					if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
					{
						DataRow dataRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where((DataRow r) => r["FormName"].ToString() == this.Name).Single<DataRow>();
						if (!Convert.ToBoolean(dataRow["OpDelete"]))
						{
							throw new Exception("You Are Not Authorised To Use This Option");
						}
					}
					if (this.StatusCheck)
					{
						this.OlTrSave = null;
						this.OlTrSave = GeneralClass.con.BeginTransaction();
						OleDbCommand oleDbCommand = new OleDbCommand();
						oleDbCommand.Connection = GeneralClass.con;
						oleDbCommand.Transaction = this.OlTrSave;
						this.SQL = " Delete from tptSaleDocketRecd Where SdrInvoiceNo=? and CompId=? and  FnYrCode=? ";
						oleDbCommand.CommandText = this.SQL;
						SetParameters(oleDbCommand, this.txtSuppleInvNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
						oleDbCommand.ExecuteNonQuery();
						this.SQL = " Delete from tptSaleDocketRecdDetails Where SdrInvoiceNo=? and CompId=? and  FnYrCode=? ";
						oleDbCommand.CommandText = this.SQL;
						SetParameters(oleDbCommand, this.txtSuppleInvNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
						oleDbCommand.ExecuteNonQuery();
						int rowIndex = 0;
						while (rowIndex < this.dgv1.Rows.Count - 1)
						{
							if (this.cbBillTo.SelectedIndex == 0)
							{
								this.SQL = " Update dbo.tptDocChallanReceiveDetails set DorBilledParty=0, DorBilledPartyInvNo=''  Where DorLrNo=? and tSchrRecvNo=?  and CompId=? ";
								oleDbCommand.CommandText = this.SQL;
								SetParameters(oleDbCommand, this.dgv1.Rows[rowIndex].Cells[2].Value.ToString(), this.dgv1.Rows[rowIndex].Cells[1].Value.ToString(), GeneralClass.CompID);
								oleDbCommand.ExecuteNonQuery();
							}
							else if (this.cbBillTo.SelectedIndex == 1)
							{
								this.SQL = " Update dbo.tptDocChallanReceiveDetails set DorBilledConsignee=0, DorBilledConsigneeInvNo=''  Where DorLrNo=? and tSchrRecvNo=?  and CompId=? ";
								oleDbCommand.CommandText = this.SQL;
								SetParameters(oleDbCommand, this.dgv1.Rows[rowIndex].Cells[2].Value.ToString(), this.dgv1.Rows[rowIndex].Cells[1].Value.ToString(), GeneralClass.CompID);
								oleDbCommand.ExecuteNonQuery();
							}
							rowIndex++;
						}
						this.SQL = " Delete from tPartyLedger Where PlTranNo=? and CompId=? and  FnYrCode=? ";
						oleDbCommand.CommandText = this.SQL;
						SetParameters(oleDbCommand, this.txtSuppleInvNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
						oleDbCommand.ExecuteNonQuery();
						this.SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=?  and FnYrCode=? ";
						oleDbCommand.CommandText = this.SQL;
						SetParameters(oleDbCommand, this.txtSuppleInvNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
						oleDbCommand.ExecuteNonQuery();
						this.OlTrSave.Commit();
						MessageBox.Show(this.Text + " Successfully Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.RefreshForm();
					}
					else
					{
						MessageBox.Show("Running in Save mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				// After a commit or rollback a transaction's Connection is null, so this guard
				// skips both the previous transaction still held in OlTrSave and the case where
				// the failure came before BeginTransaction.
				if (this.OlTrSave != null && this.OlTrSave.Connection != null)
				{
					this.OlTrSave.Rollback();
				}
			}
		}

		public void CLOSE()
		{
			this.Close();
		}

		/// <summary>
		/// Shows the current company and year's bills, highest invoice number first, in a grid that
		/// covers the form. Double-clicking a row opens that bill through BillOpen.
		/// </summary>
		public void LIST()
		{
			this.SQL = " Select SdrInvoiceNo, SdrInvoiceDate, Party, SdrGrandTotal from tptSaleDocketRecd Join mLedger on  tptSaleDocketRecd.SdrLdgCode=mLedger.LdgCode Where tptSaleDocketRecd.CompId='" + GeneralClass.CompID + "' and  tptSaleDocketRecd.FnYrCode='" + GeneralClass.FnYrCode + "' Order By SdrInvoiceNo Desc ";
			DataTable dtList = GeneralClass.SelectionQuery(this.SQL);
			this.dgvList.DataSource = dtList;
			int rowIndex = 0;
			// The bound grid keeps the DataTable's row order, so rowIndex walks both together
			// while replacing each date with dd/MM/yyyy text.
			foreach (DataRow dataRow in dtList.AsEnumerable())
			{
				this.dgvList.Rows[rowIndex].Cells[1].Value = Convert.ToDateTime(dataRow[1]).ToString("dd/MM/yyyy");
				rowIndex++;
			}
			this.dgvList.Columns[0].Width = 200;
			this.dgvList.Columns[1].Width = 100;
			this.dgvList.Columns[2].Width = 500;
			this.dgvList.Columns[3].Width = 270;
			this.dgvList.Columns[0].HeaderText = "Invoice No.";
			this.dgvList.Columns[1].HeaderText = "Invoice Dt.";
			this.dgvList.Columns[2].HeaderText = "Party";
			this.dgvList.Columns[3].HeaderText = "Grand Total";
			this.dgvList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.dgvList.Visible = true;
			this.dgvList.Top = 0;
			this.dgvList.Width = 1088;
			this.dgvList.Height = 580;
			this.dgvList.Focus();
			this.pnlLedger.Visible = false;
		}

		/// <summary>
		/// Loads the lines first and then the header. After this, SAVE is refused and DELETE is
		/// allowed.
		/// </summary>
		public void BillOpen(string BlNo)
		{
			this.fillModifiedGrid(BlNo);
			this.fillSale(BlNo);
			// fillSale sets txtParty.Text, which fires txtParty_TextChanged and can open the party
			// lookup, so the popups are hidden only after both loads.
			this.dgvList.Visible = false;
			this.pnlLedger.Visible = false;
			this.dgvProductDetails.Visible = false;
			this.StatusCheck = true;
		}

		/// <summary>
		/// Rebuilds dgv1 from the saved detail rows in SdrSno order, numbering Sr from 1. It joins
		/// to the challan receive rows to get the LR date, which is not stored with the detail.
		/// </summary>
		public void fillModifiedGrid(string BlNo)
		{
			try
			{
				this.dgv1.Rows.Clear();
				if (GeneralClass.CompSubType == "Logistics")
				{
					this.SQL = " Select tptSaleDocketRecdDetails.tSchrRecvNo,tptSaleDocketRecdDetails.SdrGrNo, DorLrDate, tptSaleDocketRecdDetails.SdrGrAmount,  SdrLabour, SdrDelivery, SdrDetRemarks from tptSaleDocketRecdDetails Join tptDocChallanReceiveDetails on  tptSaleDocketRecdDetails.tSchrRecvNo=tptDocChallanReceiveDetails.tSchrRecvNo and  tptSaleDocketRecdDetails.SdrGrNo=tptDocChallanReceiveDetails.DorLrNo Where tptSaleDocketRecdDetails.SdrInvoiceNo='" + SqlText(BlNo) + "'  and tptSaleDocketRecdDetails.CompId='" + GeneralClass.CompID + "'  and tptSaleDocketRecdDetails.FnYrCode='" + GeneralClass.FnYrCode + "' Order By SdrSno ";
				}
				DataTable dtDetails = GeneralClass.SelectionQuery(this.SQL);
				int rowIndex = 0;
				while (rowIndex < dtDetails.Rows.Count)
				{
					this.dgv1.Rows.Add();
					this.dgv1.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();
					this.dgv1.Rows[rowIndex].Cells[1].Value = dtDetails.Rows[rowIndex][0];
					this.dgv1.Rows[rowIndex].Cells[2].Value = dtDetails.Rows[rowIndex][1];
					// The date is stored as dd/MM/yyyy text, the same form LrRowAdd uses.
					this.dgv1.Rows[rowIndex].Cells[3].Value = Convert.ToDateTime(dtDetails.Rows[rowIndex][2]).ToString("dd/MM/yyyy");
					this.dgv1.Rows[rowIndex].Cells[4].Value = dtDetails.Rows[rowIndex][3];
					this.dgv1.Rows[rowIndex].Cells[5].Value = dtDetails.Rows[rowIndex][4];
					this.dgv1.Rows[rowIndex].Cells[6].Value = dtDetails.Rows[rowIndex][5];
					this.dgv1.Rows[rowIndex].Cells[7].Value = dtDetails.Rows[rowIndex][6];
					rowIndex++;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Fills the header boxes from the saved bill; if no bill matches, Rows[0] throws and only
		/// the error message is shown.
		/// </summary>
		public void fillSale(string BlNo)
		{
			try
			{
				this.SQL = " Select SdrSno, SdrInvoiceNo, SdrInvoiceDate, SdrGrandTotal, SdrRemarks, Party, SdrLdgCode, SdrSubTotal, SdrLabourTotal, SdrDeliveryTotal from tptSaleDocketRecd  Join mLedger on tptSaleDocketRecd.SdrLdgCode=mLedger.LdgCode Where tptSaleDocketRecd.SdrInvoiceNo='" + SqlText(BlNo) + "' and   tptSaleDocketRecd.CompId='" + GeneralClass.CompID + "' and tptSaleDocketRecd.FnYrCode='" + GeneralClass.FnYrCode + "' ";
				DataTable dtBill = GeneralClass.SelectionQuery(this.SQL);
				this.txtSno.Text = dtBill.Rows[0][0].ToString();
				this.txtSuppleInvNo.Text = dtBill.Rows[0][1].ToString();
				this.dtpSupple.Value = Convert.ToDateTime(dtBill.Rows[0][2]);
				this.txtGrandTotal.Text = dtBill.Rows[0][3].ToString();
				this.txtRemarksBill.Text = dtBill.Rows[0][4].ToString();
				this.txtParty.Text = dtBill.Rows[0][5].ToString();
				this.CodeParty = dtBill.Rows[0][6].ToString();
				// Bill To is the consignee when the bill's notes carry its number as billed to the
				// consignee, otherwise the party.
				OleDbCommand billToCommand = new OleDbCommand(" Select DorLrNo from tptSaleDocketRecdDetails Join tptDocChallanReceiveDetails on  tptSaleDocketRecdDetails.tSchrRecvNo=tptDocChallanReceiveDetails.tSchrRecvNo and  tptSaleDocketRecdDetails.SdrGrNo=tptDocChallanReceiveDetails.DorLrNo Where DorBilledConsignee=1 and DorBilledConsigneeInvNo=? and tptSaleDocketRecdDetails.SdrInvoiceNo=? and tptSaleDocketRecdDetails.CompId=? and tptDocChallanReceiveDetails.CompId=? and tptSaleDocketRecdDetails.FnYrCode=? ", GeneralClass.con);
				SetParameters(billToCommand, BlNo, BlNo, GeneralClass.CompID, GeneralClass.CompID, GeneralClass.FnYrCode);
				// ExecuteScalar returns null when the query finds no row, so a single detail line
				// flagged as consignee-billed with this invoice number is enough to select index
				// 1.
				this.cbBillTo.SelectedIndex = billToCommand.ExecuteScalar() != null ? 1 : 0;
				this.txtSubTotal.Text = dtBill.Rows[0]["SdrSubTotal"].ToString();
				this.txtLabourTot.Text = dtBill.Rows[0]["SdrLabourTotal"].ToString();
				this.txtDeliveryTot.Text = dtBill.Rows[0]["SdrDeliveryTotal"].ToString();
				this.dtpSupple.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		public void SHOW()
		{
		}

		/// <summary>
		/// Takes the bill number from the form, or from the selected row when the list is showing.
		/// When AskPrintDetailReqrd is the text "False" it opens the report form directly;
		/// otherwise it shows the format panel, whose Enter key does the work.
		/// </summary>
		public void PRINT()
		{
			this.EnterKeyPressedForPrint = false;
			if (!this.dgvList.Visible)
			{
				GeneralClass.repvar = this.txtSuppleInvNo.Text;
			}
			else
			{
				GeneralClass.repvar = this.dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
			}
			if (GeneralClass.AskPrintDetailReqrd == "False")
			{
				GeneralClass.RepVoucName = "TpSaleDocketRecd";
				new RptTransport
				{
					MdiParent = base.MdiParent
				}.Show();
				return;
			}
			this.panelPrint.Visible = true;
			this.cbPrintFormat.SelectedIndex = 0;
			this.cbPrintFormat.Focus();
		}

		/// <summary>
		/// The next serial is max(SdrSno) + 1 for this company and year, or the series' Starting
		/// value when no bill exists yet; for a max of 41 the serial is 42. makeSeries then forms
		/// the invoice number from the series prefix, suffix and digit count, and any failure is
		/// reported as a series problem.
		/// </summary>
		private void fillSeries()
		{
			try
			{
				this.SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Tpt Sale (Docket Received)' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
				DataTable dtSeries = GeneralClass.SelectionQuery(this.SQL);
				this.SQL = " Select max(SdrSno)+1 as maxid from tptSaleDocketRecd Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
				DataTable dtMaxSno = GeneralClass.SelectionQuery(this.SQL);
				// max over no rows comes back as NULL, which is how the first bill of the year is
				// recognised.
				if (dtMaxSno.Rows[0][0] is DBNull)
				{
					string val = GeneralClass.FindCode("Select starting from mSeries where Type='Tpt Sale (Docket Received)' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
					dtMaxSno.Rows[0][0] = Convert.ToInt32(val);
				}
				if (dtMaxSno.Rows[0][0] is DBNull)
				{
					if (dtMaxSno.Rows.Count > 0)
					{
						this.txtSuppleInvNo.Text = dtMaxSno.Rows[0][4].ToString();
						this.txtSno.Text = dtMaxSno.Rows[0][0].ToString();
					}
				}
				else
				{
					this.txtSuppleInvNo.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(dtMaxSno.Rows[0][0]));
					this.txtSno.Text = dtMaxSno.Rows[0][0].ToString();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Check Series \n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Setting a space and then empty text fires TextChanged twice; the second run searches
		/// with an empty prefix, so entering an empty box lists every matching party.
		/// </summary>
		private void txtParty_Enter(object sender, EventArgs e)
		{
			if (this.txtParty.Text.Trim() == "")
			{
				this.txtParty.Text = " ";
				this.txtParty.Text = "";
			}
		}

		/// <summary>
		/// Enter accepts Pname, which binding sets to the first match through RowEnter when the
		/// user has not moved into the grid.
		/// </summary>
		private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtParty.Text = this.Pname;
				this.pnlLedger.Visible = false;
				this.dtpSupple.Focus();
			}
		}

		private void txtParty_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Down)
			{
				this.dgvPartyDetails.Focus();
			}
		}

		/// <summary>
		/// Resolves the ledger code by exact party name when focus leaves the box.
		/// </summary>
		private void txtParty_Leave(object sender, EventArgs e)
		{
			this.CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlText(this.txtParty.Text) + "'", "mLedger");
		}

		/// <summary>
		/// Searches by name prefix among ledgers of type Party or Consignee, as cbBillTo selects.
		/// The inner join to tPartyLedger means a ledger without any ledger row is not listed.
		/// Errors are swallowed, so a failed query just leaves the grid as it was.
		/// </summary>
		private void txtParty_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.cbBillTo.SelectedIndex == 0)
				{
					// The balance is (sales + debits) - (purchases + credits). Sums of 1000 + 200
					// - (300 + 100) give 800, shown as "800 Dr"; a result of -150 shows as "150
					// Cr".
					this.SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Party')) and Party Like '" + SqlText(this.txtParty.Text) + "%'  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party";
				}
				else if (this.cbBillTo.SelectedIndex == 1)
				{
					this.SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Consignee')) and Party Like '" + SqlText(this.txtParty.Text) + "%'  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party";
				}
				DataTable dtParties = GeneralClass.SelectionQuery(this.SQL);
				if (dtParties.Rows.Count > 0)
				{
					// A blank row at the end lets Enter on the last real party move down, so the
					// KeyPress handler's index - 1 still points at that party.
					DataRow dataRow = dtParties.NewRow();
					dtParties.Rows.InsertAt(dataRow, dtParties.Rows.Count);
					this.pnlLedger.Visible = true;
					this.dgvPartyDetails.DataSource = dtParties;
				}
				else
				{
					this.pnlLedger.Visible = false;
					this.rtbPartyDetails.Text = "";
				}
				// Only name, place, contact and the Dr/Cr text stay visible; the numeric balance,
				// ledger code, address and mobile are hidden but still read by RowEnter.
				this.dgvPartyDetails.Columns[0].Width = 451;
				this.dgvPartyDetails.Columns[1].Width = 115;
				this.dgvPartyDetails.Columns[2].Width = 135;
				this.dgvPartyDetails.Columns[3].Visible = false;
				this.dgvPartyDetails.Columns[4].Visible = false;
				this.dgvPartyDetails.Columns[5].Visible = false;
				this.dgvPartyDetails.Columns[6].Visible = false;
				this.dgvPartyDetails.Columns[7].HeaderText = "Balance";
				this.dgvPartyDetails.Columns[7].Width = 131;
				this.dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
			catch (Exception)
			{
			}
		}

		private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Enter has already moved the current row down by one, so the party the user
				// highlighted is at index - 1.
				int index = this.dgvPartyDetails.CurrentRow.Index - 1;
				this.Pname = this.dgvPartyDetails.Rows[index].Cells[0].Value.ToString();
				this.txtParty.Text = this.Pname;
				this.pnlLedger.Visible = false;
				this.dtpSupple.Focus();
			}
			else if (e.KeyChar == '\u001b')
			{
				this.txtParty.Focus();
			}
		}

		/// <summary>
		/// Shows the address, "place ,contact" and mobile of the highlighted party; on the blank
		/// last row these cells are DBNull and show as empty text.
		/// </summary>
		private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				this.Pname = this.dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
				this.Pplace = this.dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
				this.lblLedgAddress.Text = this.dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
				this.lblLedgMobile.Text = this.dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
				this.rtbPartyDetails.Text = "";
				this.rtbPartyDetails.Text = this.rtbPartyDetails.Text + this.dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
				this.rtbPartyDetails.Text = string.Concat(new object[]
				{
					this.rtbPartyDetails.Text,
					this.dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value,
					" ,",
					this.dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value,
					"\n"
				});
				this.rtbPartyDetails.Text = this.rtbPartyDetails.Text + "Mobile No. : " + this.dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
			}
		}

		/// <summary>
		/// Same double assignment as txtParty_Enter, forcing TextChanged so the GR picker opens on
		/// entry.
		/// </summary>
		private void txtProduct_Enter(object sender, EventArgs e)
		{
			if (this.txtProduct.Text.Trim() == "")
			{
				this.txtProduct.Text = " ";
				this.txtProduct.Text = "";
			}
		}

		private void txtProduct_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Down)
			{
				this.dgvProductDetails.Focus();
			}
			else if (e.KeyData == Keys.Escape)
			{
				this.dgvProductDetails.Visible = false;
			}
		}

		/// <summary>
		/// The GR list depends on the resolved party, not on the text typed here. For PARTY it
		/// lists challan rows whose challan header has this ledger and DorBilledParty = 0; for
		/// CONSIGNEE it lists rows with this consignee and DorBilledConsignee = 0. GR numbers
		/// already in dgv1 are left out.
		/// </summary>
		private void txtProduct_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + SqlText(this.txtParty.Text) + "' ", "mLedger");
				if (this.txtParty.Text != "")
				{
					if (GeneralClass.CompSubType == "Logistics")
					{
						if (this.cbBillTo.SelectedIndex == 0)
						{
							this.SQL = " Select tptDocChallanReceiveDetails.tSchrRecvNo as ChallanNo, DorLrNo as GRNo, DorLrDate GRDate, DorFreight as Amount  from tptDocChallanReceiveDetails  Join tptDocChallanReceive on tptDocChallanReceiveDetails.tSchrRecvNo=tptDocChallanReceive.tSchrRecvNo  Where DorBilledParty=0 and tSchrLdgCode='" + SqlText(this.CodeParty) + "' and tptDocChallanReceiveDetails.CompId='" + GeneralClass.CompID + "' Order by DorLrNo ";
						}
						else
						{
							this.SQL = " Select tptDocChallanReceiveDetails.tSchrRecvNo as ChallanNo, DorLrNo as GRNo, DorLrDate GRDate, DorFreight as Amount  from tptDocChallanReceiveDetails Where DorBilledConsignee=0 and DorConsignee='" + SqlText(this.CodeParty) + "' and CompId='" + GeneralClass.CompID + "' ";
						}
					}
				}
				else
				{
					this.dgvProductDetails.Visible = false;
				}
				// When txtParty is empty the query text is whatever the previous query left in
				// SQL, and any resulting exception is swallowed below.
				DataTable dtGrNos = GeneralClass.SelectionQuery(this.SQL);
				if (dtGrNos.Rows.Count > 0)
				{
					DataRow dataRow = dtGrNos.NewRow();
					dtGrNos.Rows.InsertAt(dataRow, dtGrNos.Rows.Count);
					this.dgvProductDetails.Visible = true;
					this.GridSettingProDet();
					// Count - 1 skips the blank row inserted just above, which serves only to keep
					// Count over zero.
					for (int i = 0; i < dtGrNos.Rows.Count - 1; i++)
					{
						bool alreadyAdded = false;
						int gridRow = 0;
						while (gridRow < this.dgv1.RowCount - 1)
						{
							// A GR number already placed in dgv1 column 2 is left out of the
							// picker, so it cannot be added twice from here.
							if (dtGrNos.Rows[i][1].ToString().CompareTo(this.dgv1.Rows[gridRow].Cells[2].Value.ToString()) == 0)
							{
								alreadyAdded = true;
								break;
							}
							gridRow++;
						}
						if (!alreadyAdded)
						{
							this.dgvProductDetails.Rows.Add();
							this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 1].Cells[0].Value = dtGrNos.Rows[i][0].ToString();
							this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 1].Cells[1].Value = dtGrNos.Rows[i][1].ToString();
							this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 1].Cells[2].Value = Convert.ToDateTime(dtGrNos.Rows[i][2]).ToString("dd/MM/yyyy");
							this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 1].Cells[3].Value = dtGrNos.Rows[i][3].ToString();
						}
					}
					// Trailing blank row so Enter on the last real GR has a row to move to,
					// matching the index - 1 read in dgvProductDetails_KeyPress.
					this.dgvProductDetails.Rows.Add();
				}
				else
				{
					this.dgvProductDetails.Visible = false;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Drops and recreates the four picker columns on each call; the column named Destination
		/// holds the GR amount.
		/// </summary>
		private void GridSettingProDet()
		{
			this.dgvProductDetails.Columns.Clear();
			this.dgvProductDetails.Rows.Clear();
			this.dgvProductDetails.Columns.Add("ChallanNo", "Challan No.");
			this.dgvProductDetails.Columns.Add("LrNo", "G.R. No.");
			this.dgvProductDetails.Columns.Add("LrDate", "G.R. Date");
			this.dgvProductDetails.Columns.Add("Destination", "G.R. Amount");
			this.dgvProductDetails.Columns[0].Width = 200;
			this.dgvProductDetails.Columns[1].Width = 150;
			this.dgvProductDetails.Columns[2].Width = 130;
			this.dgvProductDetails.Columns[3].Width = 150;
			this.dgvProductDetails.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dgvProductDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		}

		private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Enter has already moved down one row, so the chosen GR is at index - 1.
				int index = this.dgvProductDetails.CurrentRow.Index;
				this.txtChallanNo.Text = this.dgvProductDetails.Rows[index - 1].Cells[0].Value.ToString();
				this.PrdName = this.dgvProductDetails.Rows[index - 1].Cells[1].Value.ToString();
				this.dtpGRDate.Value = Convert.ToDateTime(this.dgvProductDetails.Rows[index - 1].Cells[2].Value);
				this.txtGRAmount.Text = Convert.ToDouble(this.dgvProductDetails.Rows[index - 1].Cells[3].Value).ToString();
				// Setting txtProduct fires txtProduct_TextChanged, which shows the picker again,
				// so it is hidden after that.
				this.txtProduct.Text = this.PrdName;
				this.txtGRAmount.Focus();
				this.dgvProductDetails.Visible = false;
			}
		}

		private void dtpSupple_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtProduct.Focus();
			}
		}

		/// <summary>
		/// Enter in the last entry box commits the line to dgv1.
		/// </summary>
		private void txtRemarkSelect_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				this.LrRowAddModify();
			}
		}

		/// <summary>
		/// Returns false when the trimmed GR number in txtProduct equals one already in dgv1 column
		/// 2, and true on an empty grid or when there is no match.
		/// </summary>
		private bool CheckBatchDuplicacy()
		{
			bool result = true;
			if (this.dgv1.Rows.Count > 1)
			{
				for (int i = 0; i < this.dgv1.Rows.Count - 1; i++)
				{
					if (this.txtProduct.Text.Trim().CompareTo(this.dgv1.Rows[i].Cells[2].Value.ToString().Trim()) == 0)
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// modifyMode, set by a double-click, chooses modify over add. notDuplicate holds
		/// only the duplicate-check result. Totals are recomputed after either path.
		/// </summary>
		private void LrRowAddModify()
		{
			bool notDuplicate = this.CheckBatchDuplicacy();
			if (!this.modifyMode)
			{
				if (notDuplicate)
				{
					this.rno = this.dgv1.Rows.Count - 1;
					this.LrRowAdd();
				}
				else
				{
					MessageBox.Show("This LR/GR No is already added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				this.LrRowModify();
			}
			this.MakeGrandTotal();
			// Clearing txtProduct fires txtProduct_TextChanged, which reopens the picker without
			// the GR just added.
			this.txtGRAmount.Text = "0.00";
			this.txtRemarkSelect.Text = "";
			this.txtProduct.Text = "";
			this.txtProduct.Focus();
		}

		/// <summary>
		/// Rows.Add inserts above the user-add row, so the new line is at RowCount - 2. On an empty
		/// grid (RowCount 1) the line lands at index 0 with Sr "1".
		/// </summary>
		private void LrRowAdd()
		{
			this.dgv1.Rows.Add();
			this.dgv1.Rows[this.dgv1.RowCount - 2].Cells[0].Value = (this.dgv1.RowCount - 1).ToString();
			this.dgv1.Rows[this.dgv1.RowCount - 2].Cells[1].Value = this.txtChallanNo.Text;
			this.dgv1.Rows[this.dgv1.RowCount - 2].Cells[2].Value = this.txtProduct.Text;
			this.dgv1.Rows[this.dgv1.RowCount - 2].Cells[3].Value = this.dtpGRDate.Value.ToString("dd/MM/yyyy");
			this.dgv1.Rows[this.dgv1.RowCount - 2].Cells[4].Value = this.txtGRAmount.Text;
			this.dgv1.Rows[this.dgv1.RowCount - 2].Cells[5].Value = this.txtLabour.Text;
			this.dgv1.Rows[this.dgv1.RowCount - 2].Cells[6].Value = this.txtDelivery.Text;
			this.dgv1.Rows[this.dgv1.RowCount - 2].Cells[7].Value = this.txtRemarkSelect.Text;
		}

		/// <summary>
		/// Overwrites the double-clicked row in place and keeps its Sr number; clearing modifyMode
		/// sends the next Enter back to adding.
		/// </summary>
		private void LrRowModify()
		{
			this.dgv1.Rows[this.rowno].Cells[1].Value = this.txtChallanNo.Text;
			this.dgv1.Rows[this.rowno].Cells[2].Value = this.txtProduct.Text;
			this.dgv1.Rows[this.rowno].Cells[3].Value = Convert.ToDateTime(this.dtpGRDate.Value).ToString("dd/MM/yyyy");
			this.dgv1.Rows[this.rowno].Cells[4].Value = this.txtGRAmount.Text;
			this.dgv1.Rows[this.rowno].Cells[5].Value = this.txtLabour.Text;
			this.dgv1.Rows[this.rowno].Cells[6].Value = this.txtDelivery.Text;
			this.dgv1.Rows[this.rowno].Cells[7].Value = this.txtRemarkSelect.Text;
			this.modifyMode = false;
		}

		/// <summary>
		/// Sums amount, labour and delivery over the real rows as decimals and rounds each total to
		/// two places. Amounts 1200.50 and 800 with labour 50 and delivery 25 give a sub total of
		/// 2000.50 and a grand total of 2075.50.
		/// </summary>
		private void MakeGrandTotal()
		{
			decimal subTotal = 0m;
			decimal labourTotal = 0m;
			decimal deliveryTotal = 0m;
			for (int i = 0; i < this.dgv1.RowCount - 1; i++)
			{
				subTotal += Convert.ToDecimal(this.dgv1.Rows[i].Cells[4].Value);
				labourTotal += Convert.ToDecimal(this.dgv1.Rows[i].Cells[5].Value);
				deliveryTotal += Convert.ToDecimal(this.dgv1.Rows[i].Cells[6].Value);
			}
			this.txtSubTotal.Text = Math.Round(subTotal, 2).ToString();
			this.txtLabourTot.Text = Math.Round(labourTotal, 2).ToString();
			this.txtDeliveryTot.Text = Math.Round(deliveryTotal, 2).ToString();
			this.txtGrandTotal.Text = Math.Round(subTotal + labourTotal + deliveryTotal, 2).ToString();
		}

		/// <summary>
		/// Loads the clicked line into the entry boxes and sets modifyMode, so the next Enter in
		/// the remark box rewrites that line; the user-add row is ignored.
		/// </summary>
		private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (this.dgv1.Rows.Count > 1 && !this.dgv1.CurrentRow.IsNewRow)
			{
				this.modifyMode = true;
				this.RowIndexNo = this.dgv1.CurrentRow.Index;
				this.rowno = this.RowIndexNo;
				this.txtChallanNo.Text = this.dgv1.Rows[this.RowIndexNo].Cells[1].Value.ToString();
				this.txtProduct.Text = this.dgv1.Rows[this.RowIndexNo].Cells[2].Value.ToString();
				this.dtpGRDate.Value = Convert.ToDateTime(this.dgv1.Rows[this.RowIndexNo].Cells[3].Value);
				this.txtGRAmount.Text = this.dgv1.Rows[this.RowIndexNo].Cells[4].Value.ToString();
				this.txtLabour.Text = this.dgv1.Rows[this.RowIndexNo].Cells[5].Value.ToString();
				this.txtDelivery.Text = this.dgv1.Rows[this.RowIndexNo].Cells[6].Value.ToString();
				this.txtRemarkSelect.Text = this.dgv1.Rows[this.RowIndexNo].Cells[7].Value.ToString();
				this.txtProduct.Focus();
				// Setting txtProduct reopened the picker through TextChanged, so it is hidden
				// again here.
				this.dgvProductDetails.Visible = false;
			}
		}

		/// <summary>
		/// Enter moves to labour. Other keys are limited to digits, control keys and one dot, with
		/// at most two decimals while nothing is selected: with "12.34" the tail ".34" has length
		/// 3, so a further digit is rejected.
		/// </summary>
		private void txtGRAmount_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtLabour.Focus();
			}
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
			{
				e.Handled = true;
			}
			if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
			{
				e.Handled = true;
			}
			if (!char.IsControl(e.KeyChar) && this.txtGRAmount.SelectionLength == 0)
			{
				if (this.txtGRAmount.Text.IndexOf('.') > -1 && this.txtGRAmount.Text.Substring(this.txtGRAmount.Text.IndexOf('.')).Length >= 3)
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Opens the double-clicked bill, taking its number from column 0 of the list.
		/// </summary>
		private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.BillOpen(this.dgvList.CurrentRow.Cells[0].Value.ToString());
		}

		/// <summary>
		/// Enter on the bill remarks saves a new bill; for an opened bill it calls MODIFY instead.
		/// </summary>
		private void txtRemarksBill_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				if (!this.StatusCheck)
				{
					this.SAVE();
				}
				else
				{
					this.MODIFY();
				}
			}
		}

		/// <summary>
		/// Shared by the amount, labour and delivery boxes; turning blank text into "0" keeps
		/// MakeGrandTotal's decimal conversion from failing on an empty cell.
		/// </summary>
		private void txt_Leave(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			textBox.Name = (sender as TextBox).Name;
			textBox.Text = (sender as TextBox).Text;
			if (textBox.Text.Trim() == "")
			{
				textBox.Text = "0";
			}
		}

		/// <summary>
		/// Enter moves from labour to delivery, continuing the amount, labour, delivery, remark
		/// order.
		/// </summary>
		private void txtLabour_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				this.txtDelivery.Focus();
			}
		}

		private void txtDelivery_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				this.txtRemarkSelect.Focus();
			}
		}

		private void btnClosePnlPrint_Click(object sender, EventArgs e)
		{
			this.panelPrint.Visible = false;
		}

		/// <summary>
		/// Each report branch loads DocketRecdSaleTpt.rpt from the start-up folder, applies the
		/// configured connection to each report table and filters on the bill number in repvar.
		/// Preview opens RptTransport; Print asks for a printer; Create Pdf asks for a path; Email
		/// exports to a fixed file and mails it to the party.
		/// </summary>
		private void cbPrintFormat_KeyDown(object sender, KeyEventArgs e)
		{
			ConnectionInfo connectionInfo = new ConnectionInfo();
			connectionInfo.ServerName = GeneralClass.ServerNameReport;
			connectionInfo.DatabaseName = GeneralClass.DataBaseName;
			connectionInfo.UserID = GeneralClass.DataBaseUser;
			connectionInfo.Password = GeneralClass.DataBasePassword;
			if (e.KeyData == Keys.Return && !this.EnterKeyPressedForPrint)
			{
				this.EnterKeyPressedForPrint = true;
				string cbPrintFormat = this.cbPrintFormat.Text;
				string a;
				if ((a = cbPrintFormat) != null)
				{
					// The compared texts must match the cbPrintFormat items exactly; any other
					// text returns without action.
					if (!(a == "Preview"))
					{
						if (!(a == "Print"))
						{
							if (!(a == "Create Pdf"))
							{
								if (!(a == "Email To Party"))
								{
									return;
								}
								ReportDocument reportDocument = new ReportDocument();
								string reportFileName = Application.StartupPath + "\\DocketRecdSaleTpt.rpt";
								reportDocument.Load(reportFileName);
								// Applying the logon info to each table makes the report read from
								// the configured server and database instead of the connection
								// stored in the .rpt.
								IEnumerator enumerator = reportDocument.Database.Tables.GetEnumerator();
								try
								{
									while (enumerator.MoveNext())
									{
										CrystalDecisions.CrystalReports.Engine.Table table = (CrystalDecisions.CrystalReports.Engine.Table)enumerator.Current;
										TableLogOnInfo logOnInfo = table.LogOnInfo;
										logOnInfo.ConnectionInfo = connectionInfo;
										table.ApplyLogOnInfo(logOnInfo);
									}
								}
								finally
								{
									if (enumerator is IDisposable)
									{
										(enumerator as IDisposable).Dispose();
									}
								}
								// Any earlier export is removed first so the attachment is always
								// this bill.
								if (File.Exists(Path.Combine(Application.StartupPath + "/", "InvoiceSubTpt.pdf")))
								{
									File.Delete(Path.Combine(Application.StartupPath + "/", "InvoiceSubTpt.pdf"));
								}
								reportDocument.Refresh();
								reportDocument.RecordSelectionFormula = "{V_TptSaleDocketRecd.SdrInvoiceNo}='" + GeneralClass.repvar + "'";
								reportDocument.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/InvoiceSubTpt.pdf");
								MailMessage mailMessage = null;
								try
								{
									mailMessage = new MailMessage();
									mailMessage.From = new MailAddress(GeneralClass.EmailIdSender);
									// The address is looked up by the party name in txtParty and
									// is used only when it is non-blank and contains "@".
									string partyEmail = GeneralClass.FindCode("Select Email from mLedger Where Party='" + SqlText(this.txtParty.Text) + "' ", "mLedger");
									if (partyEmail.Trim() != "" && partyEmail.Contains("@"))
									{
										mailMessage.To.Add(partyEmail);
										mailMessage.Subject = "Quotation No. :" + GeneralClass.repvar;
										mailMessage.Body = "Dear Sir/Madam, \n\n Please find the attached Invoice \n\n " + GeneralClass.CompNameMain;
										// Host, port, sender and password all come from
										// GeneralClass settings, and the port text must parse as
										// an integer.
										SmtpClient smtpClient = new SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
										smtpClient.Credentials = new NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
										smtpClient.EnableSsl = true;
										mailMessage.Attachments.Add(new Attachment(Application.StartupPath + "/InvoiceSubTpt.pdf"));
										smtpClient.Send(mailMessage);
										MessageBox.Show("Invoice has been sent to \n\n \t\t " + partyEmail, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
										mailMessage.Dispose();
										smtpClient.Dispose();
										this.EnterKeyPressedForPrint = false;
									}
									else
									{
										MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
									}
									return;
								}
								catch (Exception ex)
								{
									this.EnterKeyPressedForPrint = false;
									if (mailMessage != null)
									{
										mailMessage.Dispose();
									}
									MessageBox.Show(ex.Message);
									return;
								}
							}
							SaveFileDialog saveFileDialog = new SaveFileDialog();
							saveFileDialog.Filter = "PDF Files (*.pdf), | *.pdf";
							// Cancelling the save dialog ends the action without exporting.
							if (saveFileDialog.ShowDialog() != DialogResult.OK)
							{
								return;
							}
							ReportDocument reportDocument2 = new ReportDocument();
							string reportFileName2 = Application.StartupPath + "\\DocketRecdSaleTpt.rpt";
							reportDocument2.Load(reportFileName2);
							IEnumerator enumerator2 = reportDocument2.Database.Tables.GetEnumerator();
							try
							{
								while (enumerator2.MoveNext())
								{
									CrystalDecisions.CrystalReports.Engine.Table table2 = (CrystalDecisions.CrystalReports.Engine.Table)enumerator2.Current;
									TableLogOnInfo logOnInfo2 = table2.LogOnInfo;
									logOnInfo2.ConnectionInfo = connectionInfo;
									table2.ApplyLogOnInfo(logOnInfo2);
								}
							}
							finally
							{
								if (enumerator2 is IDisposable)
								{
									(enumerator2 as IDisposable).Dispose();
								}
							}
							reportDocument2.RecordSelectionFormula = "{V_TptSaleDocketRecd.SdrInvoiceNo}='" + GeneralClass.repvar + "'";
							reportDocument2.ExportToDisk(ExportFormatType.PortableDocFormat, saveFileDialog.FileName);
							reportDocument2.Dispose();
							MessageBox.Show("Pdf Created & Saved Successfully", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							this.EnterKeyPressedForPrint = false;
							return;
						}
						// The printer picked in the dialog is handed to the Crystal report by
						// name.
						this.printDialog1.Document = this.printDocument1;
						if (this.printDialog1.ShowDialog() != DialogResult.OK)
						{
							return;
						}
						string printerName = this.printDocument1.PrinterSettings.PrinterName;
						ReportDocument reportDocument3 = new ReportDocument();
						string reportFileName3 = Application.StartupPath + "\\DocketRecdSaleTpt.rpt";
						reportDocument3.Load(reportFileName3);
						IEnumerator enumerator3 = reportDocument3.Database.Tables.GetEnumerator();
						try
						{
							while (enumerator3.MoveNext())
							{
								CrystalDecisions.CrystalReports.Engine.Table table3 = (CrystalDecisions.CrystalReports.Engine.Table)enumerator3.Current;
								TableLogOnInfo logOnInfo3 = table3.LogOnInfo;
								logOnInfo3.ConnectionInfo = connectionInfo;
								table3.ApplyLogOnInfo(logOnInfo3);
							}
						}
						finally
						{
							if (enumerator3 is IDisposable)
							{
								(enumerator3 as IDisposable).Dispose();
							}
						}
						reportDocument3.RecordSelectionFormula = "{V_TptSaleDocketRecd.SdrInvoiceNo}='" + GeneralClass.repvar + "'";
						reportDocument3.PrintOptions.PrinterName = printerName;
						// One copy, collated; start and end page 0 print all pages.
						reportDocument3.PrintToPrinter(1, true, 0, 0);
						reportDocument3.Dispose();
						this.EnterKeyPressedForPrint = false;
						return;
					}
					// Preview reuses the shared report form, keyed by RepVoucName, as PRINT does.
					GeneralClass.RepVoucName = "TpSaleDocketRecd";
					new RptTransport
					{
						MdiParent = base.MdiParent
					}.Show();
					this.EnterKeyPressedForPrint = false;
				}
			}
		}

		/// <summary>
		/// Disposes the designer container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and wires their events. The dgv1 column order sets the cell indices
		/// used throughout, the cbBillTo item order gives its 0/1 meaning, and the cbPrintFormat
		/// texts are those compared on Enter. pnlLedger, dgvPartyDetails, dgvProductDetails and
		/// dgvList start small and are resized in Load or LIST.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmTptDocketRecdBill));
			this.pnlLedger = new Panel();
			this.dgvPartyDetails = new DataGridView();
			this.label2 = new Label();
			this.label3 = new Label();
			this.lblLedgMobile = new Label();
			this.lblLedgAddress = new Label();
			this.lblGRAmount = new Label();
			this.lblGRDateSelect = new Label();
			this.lblRemarksProd = new Label();
			this.lblGRNoSelect = new Label();
			this.lblParty = new Label();
			this.lblCoverNoteDate = new Label();
			this.txtSuppleInvNo = new TextBox();
			this.lblSuppInvNo = new Label();
			this.dtpSupple = new DateTimePicker();
			this.txtSno = new TextBox();
			this.txtParty = new TextBox();
			this.rtbPartyDetails = new RichTextBox();
			this.lblPartyAddress = new Label();
			this.panel1 = new Panel();
			this.label4 = new Label();
			this.dgvList = new DataGridView();
			this.dgvProductDetails = new DataGridView();
			this.lblRemarks = new Label();
			this.txtRemarksBill = new TextBox();
			this.txtGrandTotal = new TextBox();
			this.lblGrand = new Label();
			this.dgv1 = new DataGridView();
			this.dtpGRDate = new DateTimePicker();
			this.txtGRAmount = new TextBox();
			this.txtRemarkSelect = new TextBox();
			this.txtProduct = new TextBox();
			this.label1 = new Label();
			this.cbBillTo = new ComboBox();
			this.txtChallanNo = new TextBox();
			this.label5 = new Label();
			this.label6 = new Label();
			this.txtLabour = new TextBox();
			this.txtDelivery = new TextBox();
			this.txtDeliveryTot = new TextBox();
			this.label7 = new Label();
			this.txtSubTotal = new TextBox();
			this.label8 = new Label();
			this.txtLabourTot = new TextBox();
			this.label9 = new Label();
			this.Sr = new DataGridViewTextBoxColumn();
			this.DcChallanNo = new DataGridViewTextBoxColumn();
			this.DcGRNo = new DataGridViewTextBoxColumn();
			this.DcGrDate = new DataGridViewTextBoxColumn();
			this.DcGrAmount = new DataGridViewTextBoxColumn();
			this.DcLabour = new DataGridViewTextBoxColumn();
			this.DcDelivery = new DataGridViewTextBoxColumn();
			this.BillRemarks = new DataGridViewTextBoxColumn();
			this.panelPrint = new Panel();
			this.btnClosePnlPrint = new Button();
			this.label13 = new Label();
			this.cbPrintFormat = new ComboBox();
			this.label11 = new Label();
			this.printDialog1 = new PrintDialog();
			this.printDocument1 = new PrintDocument();
			this.pnlLedger.SuspendLayout();
			((ISupportInitialize)this.dgvPartyDetails).BeginInit();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.dgvList).BeginInit();
			((ISupportInitialize)this.dgvProductDetails).BeginInit();
			((ISupportInitialize)this.dgv1).BeginInit();
			this.panelPrint.SuspendLayout();
			base.SuspendLayout();
			this.pnlLedger.BackColor = Color.FromArgb(128, 128, 255);
			this.pnlLedger.Controls.Add(this.dgvPartyDetails);
			this.pnlLedger.Controls.Add(this.label2);
			this.pnlLedger.Controls.Add(this.label3);
			this.pnlLedger.Controls.Add(this.lblLedgMobile);
			this.pnlLedger.Controls.Add(this.lblLedgAddress);
			this.pnlLedger.Location = new Point(80, 52);
			this.pnlLedger.Name = "pnlLedger";
			this.pnlLedger.Size = new Size(128, 49);
			this.pnlLedger.TabIndex = 18;
			this.dgvPartyDetails.AllowUserToAddRows = false;
			this.dgvPartyDetails.AllowUserToDeleteRows = false;
			dataGridViewCellStyle.BackColor = Color.White;
			dataGridViewCellStyle.ForeColor = Color.Black;
			dataGridViewCellStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
			dataGridViewCellStyle.SelectionForeColor = Color.Black;
			this.dgvPartyDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.dgvPartyDetails.BackgroundColor = Color.WhiteSmoke;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgvPartyDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvPartyDetails.ColumnHeadersHeight = 25;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = Color.White;
			dataGridViewCellStyle3.Font = new Font("Calibri", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = Color.White;
			dataGridViewCellStyle3.SelectionBackColor = Color.Black;
			dataGridViewCellStyle3.SelectionForeColor = Color.White;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.dgvPartyDetails.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvPartyDetails.Location = new Point(1, 1);
			this.dgvPartyDetails.Name = "dgvPartyDetails";
			this.dgvPartyDetails.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = SystemColors.Control;
			dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.dgvPartyDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvPartyDetails.RowHeadersWidth = 10;
			dataGridViewCellStyle5.BackColor = Color.White;
			dataGridViewCellStyle5.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle5.ForeColor = Color.Black;
			dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(192, 192, 255);
			dataGridViewCellStyle5.SelectionForeColor = Color.Black;
			this.dgvPartyDetails.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvPartyDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvPartyDetails.Size = new Size(85, 21);
			this.dgvPartyDetails.TabIndex = 0;
			this.dgvPartyDetails.RowEnter += new DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
			this.dgvPartyDetails.KeyPress += new KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.FromArgb(128, 128, 255);
			this.label2.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label2.ForeColor = Color.Black;
			this.label2.Location = new Point(7, 360);
			this.label2.Name = "label2";
			this.label2.Size = new Size(77, 18);
			this.label2.TabIndex = 365;
			this.label2.Text = "Mobile   :";
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.FromArgb(128, 128, 255);
			this.label3.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.ForeColor = Color.Black;
			this.label3.Location = new Point(7, 335);
			this.label3.Name = "label3";
			this.label3.Size = new Size(79, 18);
			this.label3.TabIndex = 1;
			this.label3.Text = "Address :";
			this.lblLedgMobile.AutoSize = true;
			this.lblLedgMobile.BackColor = Color.FromArgb(128, 128, 255);
			this.lblLedgMobile.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblLedgMobile.ForeColor = Color.Black;
			this.lblLedgMobile.Location = new Point(104, 360);
			this.lblLedgMobile.Name = "lblLedgMobile";
			this.lblLedgMobile.Size = new Size(55, 18);
			this.lblLedgMobile.TabIndex = 362;
			this.lblLedgMobile.Text = "Mobile";
			this.lblLedgAddress.AutoSize = true;
			this.lblLedgAddress.BackColor = Color.FromArgb(128, 128, 255);
			this.lblLedgAddress.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblLedgAddress.ForeColor = Color.Black;
			this.lblLedgAddress.Location = new Point(104, 335);
			this.lblLedgAddress.Name = "lblLedgAddress";
			this.lblLedgAddress.Size = new Size(67, 18);
			this.lblLedgAddress.TabIndex = 0;
			this.lblLedgAddress.Text = "Address";
			this.lblGRAmount.AutoSize = true;
			this.lblGRAmount.BackColor = Color.FromArgb(224, 224, 224);
			this.lblGRAmount.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblGRAmount.ForeColor = Color.Black;
			this.lblGRAmount.Location = new Point(529, 5);
			this.lblGRAmount.Name = "lblGRAmount";
			this.lblGRAmount.Size = new Size(71, 18);
			this.lblGRAmount.TabIndex = 28;
			this.lblGRAmount.Text = "Amount";
			this.lblGRDateSelect.AutoSize = true;
			this.lblGRDateSelect.BackColor = Color.FromArgb(224, 224, 224);
			this.lblGRDateSelect.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblGRDateSelect.ForeColor = Color.Black;
			this.lblGRDateSelect.Location = new Point(377, 5);
			this.lblGRDateSelect.Name = "lblGRDateSelect";
			this.lblGRDateSelect.Size = new Size(88, 18);
			this.lblGRDateSelect.TabIndex = 27;
			this.lblGRDateSelect.Text = "G.R. Date";
			this.lblRemarksProd.AutoSize = true;
			this.lblRemarksProd.BackColor = Color.FromArgb(224, 224, 224);
			this.lblRemarksProd.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblRemarksProd.ForeColor = Color.Black;
			this.lblRemarksProd.Location = new Point(919, 5);
			this.lblRemarksProd.Name = "lblRemarksProd";
			this.lblRemarksProd.Size = new Size(78, 18);
			this.lblRemarksProd.TabIndex = 29;
			this.lblRemarksProd.Text = "Remarks";
			this.lblGRNoSelect.AutoSize = true;
			this.lblGRNoSelect.BackColor = Color.FromArgb(224, 224, 224);
			this.lblGRNoSelect.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblGRNoSelect.ForeColor = Color.Black;
			this.lblGRNoSelect.Location = new Point(222, 5);
			this.lblGRNoSelect.Name = "lblGRNoSelect";
			this.lblGRNoSelect.Size = new Size(122, 18);
			this.lblGRNoSelect.TabIndex = 26;
			this.lblGRNoSelect.Text = "G.R. / L.R. No";
			this.lblParty.AutoSize = true;
			this.lblParty.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblParty.Location = new Point(5, 29);
			this.lblParty.Name = "lblParty";
			this.lblParty.Size = new Size(56, 18);
			this.lblParty.TabIndex = 15;
			this.lblParty.Text = "Party ";
			this.lblCoverNoteDate.AutoSize = true;
			this.lblCoverNoteDate.BackColor = Color.Transparent;
			this.lblCoverNoteDate.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCoverNoteDate.ForeColor = Color.Black;
			this.lblCoverNoteDate.Location = new Point(761, 33);
			this.lblCoverNoteDate.Name = "lblCoverNoteDate";
			this.lblCoverNoteDate.Size = new Size(114, 18);
			this.lblCoverNoteDate.TabIndex = 22;
			this.lblCoverNoteDate.Text = "INVOICE DATE";
			this.txtSuppleInvNo.BackColor = Color.White;
			this.txtSuppleInvNo.BorderStyle = BorderStyle.FixedSingle;
			this.txtSuppleInvNo.Enabled = false;
			this.txtSuppleInvNo.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtSuppleInvNo.ForeColor = Color.FromArgb(109, 98, 210);
			this.txtSuppleInvNo.Location = new Point(877, 2);
			this.txtSuppleInvNo.Name = "txtSuppleInvNo";
			this.txtSuppleInvNo.Size = new Size(150, 26);
			this.txtSuppleInvNo.TabIndex = 21;
			this.lblSuppInvNo.AutoSize = true;
			this.lblSuppInvNo.BackColor = Color.Transparent;
			this.lblSuppInvNo.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblSuppInvNo.ForeColor = Color.Black;
			this.lblSuppInvNo.Location = new Point(761, 4);
			this.lblSuppInvNo.Name = "lblSuppInvNo";
			this.lblSuppInvNo.Size = new Size(104, 18);
			this.lblSuppInvNo.TabIndex = 20;
			this.lblSuppInvNo.Text = "INVOICE NO.";
			this.dtpSupple.CalendarFont = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpSupple.CalendarForeColor = Color.FromArgb(109, 98, 210);
			this.dtpSupple.CalendarTitleBackColor = Color.White;
			this.dtpSupple.CalendarTitleForeColor = Color.FromArgb(109, 98, 210);
			this.dtpSupple.CalendarTrailingForeColor = Color.FromArgb(109, 98, 210);
			this.dtpSupple.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpSupple.Format = DateTimePickerFormat.Short;
			this.dtpSupple.Location = new Point(877, 30);
			this.dtpSupple.Name = "dtpSupple";
			this.dtpSupple.Size = new Size(150, 26);
			this.dtpSupple.TabIndex = 23;
			this.dtpSupple.KeyPress += new KeyPressEventHandler(this.dtpSupple_KeyPress);
			this.txtSno.Location = new Point(1017, 4);
			this.txtSno.Name = "txtSno";
			this.txtSno.Size = new Size(72, 20);
			this.txtSno.TabIndex = 24;
			this.txtSno.Visible = false;
			this.txtParty.BorderStyle = BorderStyle.FixedSingle;
			this.txtParty.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtParty.ForeColor = Color.FromArgb(0, 0, 192);
			this.txtParty.Location = new Point(80, 28);
			this.txtParty.MaxLength = 80;
			this.txtParty.Name = "txtParty";
			this.txtParty.Size = new Size(673, 26);
			this.txtParty.TabIndex = 16;
			this.txtParty.TextChanged += new EventHandler(this.txtParty_TextChanged);
			this.txtParty.Enter += new EventHandler(this.txtParty_Enter);
			this.txtParty.KeyDown += new KeyEventHandler(this.txtParty_KeyDown);
			this.txtParty.KeyPress += new KeyPressEventHandler(this.txtParty_KeyPress);
			this.txtParty.Leave += new EventHandler(this.txtParty_Leave);
			this.rtbPartyDetails.BorderStyle = BorderStyle.FixedSingle;
			this.rtbPartyDetails.Enabled = false;
			this.rtbPartyDetails.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rtbPartyDetails.ForeColor = Color.FromArgb(0, 0, 192);
			this.rtbPartyDetails.Location = new Point(80, 52);
			this.rtbPartyDetails.MaxLength = 600;
			this.rtbPartyDetails.Name = "rtbPartyDetails";
			this.rtbPartyDetails.Size = new Size(673, 40);
			this.rtbPartyDetails.TabIndex = 19;
			this.rtbPartyDetails.Text = "";
			this.lblPartyAddress.AutoSize = true;
			this.lblPartyAddress.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPartyAddress.Location = new Point(5, 56);
			this.lblPartyAddress.Name = "lblPartyAddress";
			this.lblPartyAddress.Size = new Size(73, 18);
			this.lblPartyAddress.TabIndex = 17;
			this.lblPartyAddress.Text = "Address";
			this.panel1.BackColor = Color.FromArgb(224, 224, 224);
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.lblRemarksProd);
			this.panel1.Controls.Add(this.lblGRAmount);
			this.panel1.Controls.Add(this.lblGRNoSelect);
			this.panel1.Controls.Add(this.lblGRDateSelect);
			this.panel1.Location = new Point(4, 98);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1085, 29);
			this.panel1.TabIndex = 25;
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.FromArgb(224, 224, 224);
			this.label4.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label4.ForeColor = Color.Black;
			this.label4.Location = new Point(68, 5);
			this.label4.Name = "label4";
			this.label4.Size = new Size(103, 18);
			this.label4.TabIndex = 27;
			this.label4.Text = "Challan No.";
			this.dgvList.AllowUserToAddRows = false;
			this.dgvList.AllowUserToDeleteRows = false;
			dataGridViewCellStyle6.BackColor = Color.White;
			dataGridViewCellStyle6.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle6.ForeColor = Color.Black;
			dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(192, 192, 255);
			dataGridViewCellStyle6.SelectionForeColor = Color.Black;
			this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
			this.dgvList.BackgroundColor = Color.WhiteSmoke;
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = Color.FromArgb(49, 41, 192);
			dataGridViewCellStyle7.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
			this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.dgvList.ColumnHeadersHeight = 25;
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = Color.White;
			dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle8.ForeColor = Color.White;
			dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = Color.White;
			dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
			this.dgvList.DefaultCellStyle = dataGridViewCellStyle8;
			this.dgvList.GridColor = SystemColors.Control;
			this.dgvList.Location = new Point(1, 493);
			this.dgvList.Name = "dgvList";
			this.dgvList.ReadOnly = true;
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = SystemColors.ActiveCaptionText;
			dataGridViewCellStyle9.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
			this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.dgvList.RowHeadersWidth = 10;
			dataGridViewCellStyle10.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle10.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle10.ForeColor = Color.Black;
			dataGridViewCellStyle10.SelectionBackColor = Color.FromArgb(192, 192, 255);
			dataGridViewCellStyle10.SelectionForeColor = Color.Black;
			this.dgvList.RowsDefaultCellStyle = dataGridViewCellStyle10;
			this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvList.Size = new Size(1088, 47);
			this.dgvList.TabIndex = 655;
			this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
			this.dgvProductDetails.AllowUserToAddRows = false;
			this.dgvProductDetails.AllowUserToDeleteRows = false;
			dataGridViewCellStyle11.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle11.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle11.ForeColor = Color.Black;
			dataGridViewCellStyle11.SelectionBackColor = Color.FromArgb(192, 192, 255);
			dataGridViewCellStyle11.SelectionForeColor = Color.Black;
			this.dgvProductDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
			dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.BackColor = Color.FromArgb(49, 41, 192);
			dataGridViewCellStyle12.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle12.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
			this.dgvProductDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
			this.dgvProductDetails.ColumnHeadersHeight = 25;
			dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle13.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle13.ForeColor = Color.White;
			dataGridViewCellStyle13.SelectionBackColor = Color.Black;
			dataGridViewCellStyle13.SelectionForeColor = Color.White;
			dataGridViewCellStyle13.WrapMode = DataGridViewTriState.False;
			this.dgvProductDetails.DefaultCellStyle = dataGridViewCellStyle13;
			this.dgvProductDetails.GridColor = Color.White;
			this.dgvProductDetails.Location = new Point(8, 155);
			this.dgvProductDetails.Name = "dgvProductDetails";
			this.dgvProductDetails.ReadOnly = true;
			dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle14.BackColor = SystemColors.ActiveCaptionText;
			dataGridViewCellStyle14.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle14.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle14.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle14.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
			this.dgvProductDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
			this.dgvProductDetails.RowHeadersWidth = 10;
			dataGridViewCellStyle15.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle15.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle15.ForeColor = Color.Black;
			dataGridViewCellStyle15.SelectionBackColor = Color.FromArgb(192, 192, 255);
			dataGridViewCellStyle15.SelectionForeColor = Color.Black;
			this.dgvProductDetails.RowsDefaultCellStyle = dataGridViewCellStyle15;
			this.dgvProductDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvProductDetails.Size = new Size(94, 167);
			this.dgvProductDetails.TabIndex = 649;
			this.dgvProductDetails.KeyPress += new KeyPressEventHandler(this.dgvProductDetails_KeyPress);
			this.lblRemarks.AutoSize = true;
			this.lblRemarks.BackColor = Color.Transparent;
			this.lblRemarks.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblRemarks.ForeColor = Color.Black;
			this.lblRemarks.Location = new Point(4, 543);
			this.lblRemarks.Name = "lblRemarks";
			this.lblRemarks.Size = new Size(80, 18);
			this.lblRemarks.TabIndex = 650;
			this.lblRemarks.Text = "REMARKS";
			this.txtRemarksBill.BackColor = Color.Linen;
			this.txtRemarksBill.BorderStyle = BorderStyle.FixedSingle;
			this.txtRemarksBill.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtRemarksBill.ForeColor = Color.Black;
			this.txtRemarksBill.Location = new Point(84, 540);
			this.txtRemarksBill.MaxLength = 50;
			this.txtRemarksBill.Name = "txtRemarksBill";
			this.txtRemarksBill.Size = new Size(489, 26);
			this.txtRemarksBill.TabIndex = 651;
			this.txtRemarksBill.KeyDown += new KeyEventHandler(this.txtRemarksBill_KeyDown);
			this.txtGrandTotal.BackColor = Color.White;
			this.txtGrandTotal.BorderStyle = BorderStyle.FixedSingle;
			this.txtGrandTotal.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtGrandTotal.ForeColor = Color.FromArgb(109, 98, 210);
			this.txtGrandTotal.Location = new Point(910, 541);
			this.txtGrandTotal.Name = "txtGrandTotal";
			this.txtGrandTotal.ReadOnly = true;
			this.txtGrandTotal.Size = new Size(179, 26);
			this.txtGrandTotal.TabIndex = 653;
			this.txtGrandTotal.TextAlign = HorizontalAlignment.Right;
			this.lblGrand.AutoSize = true;
			this.lblGrand.BackColor = Color.Transparent;
			this.lblGrand.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblGrand.ForeColor = Color.Black;
			this.lblGrand.Location = new Point(779, 544);
			this.lblGrand.Name = "lblGrand";
			this.lblGrand.Size = new Size(128, 18);
			this.lblGrand.TabIndex = 652;
			this.lblGrand.Text = "GRAND TOTAL";
			dataGridViewCellStyle16.BackColor = Color.Linen;
			dataGridViewCellStyle16.ForeColor = Color.Black;
			dataGridViewCellStyle16.SelectionBackColor = Color.FromArgb(192, 192, 255);
			dataGridViewCellStyle16.SelectionForeColor = Color.Black;
			this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
			this.dgv1.BackgroundColor = Color.White;
			dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle17.BackColor = Color.FromArgb(109, 98, 210);
			dataGridViewCellStyle17.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle17.ForeColor = Color.White;
			dataGridViewCellStyle17.SelectionBackColor = Color.White;
			dataGridViewCellStyle17.SelectionForeColor = Color.FromArgb(109, 98, 210);
			dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
			this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
			this.dgv1.ColumnHeadersHeight = 4;
			this.dgv1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Sr,
				this.DcChallanNo,
				this.DcGRNo,
				this.DcGrDate,
				this.DcGrAmount,
				this.DcLabour,
				this.DcDelivery,
				this.BillRemarks
			});
			dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle18.BackColor = Color.Black;
			dataGridViewCellStyle18.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle18.ForeColor = Color.White;
			dataGridViewCellStyle18.SelectionBackColor = Color.White;
			dataGridViewCellStyle18.SelectionForeColor = Color.Black;
			dataGridViewCellStyle18.WrapMode = DataGridViewTriState.False;
			this.dgv1.DefaultCellStyle = dataGridViewCellStyle18;
			this.dgv1.Location = new Point(4, 153);
			this.dgv1.Name = "dgv1";
			dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle19.BackColor = Color.White;
			dataGridViewCellStyle19.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle19.ForeColor = Color.Black;
			dataGridViewCellStyle19.SelectionBackColor = Color.Black;
			dataGridViewCellStyle19.SelectionForeColor = Color.White;
			dataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
			this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
			this.dgv1.RowHeadersWidth = 5;
			dataGridViewCellStyle20.BackColor = Color.Linen;
			dataGridViewCellStyle20.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle20.ForeColor = Color.Black;
			dataGridViewCellStyle20.SelectionBackColor = Color.FromArgb(192, 192, 255);
			dataGridViewCellStyle20.SelectionForeColor = Color.Black;
			this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle20;
			this.dgv1.Size = new Size(1085, 354);
			this.dgv1.TabIndex = 654;
			this.dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
			this.dtpGRDate.CalendarFont = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpGRDate.CalendarForeColor = Color.FromArgb(109, 98, 210);
			this.dtpGRDate.CalendarTitleBackColor = Color.White;
			this.dtpGRDate.CalendarTitleForeColor = Color.FromArgb(109, 98, 210);
			this.dtpGRDate.CalendarTrailingForeColor = Color.FromArgb(109, 98, 210);
			this.dtpGRDate.Enabled = false;
			this.dtpGRDate.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpGRDate.Format = DateTimePickerFormat.Short;
			this.dtpGRDate.Location = new Point(375, 127);
			this.dtpGRDate.Name = "dtpGRDate";
			this.dtpGRDate.Size = new Size(123, 26);
			this.dtpGRDate.TabIndex = 646;
			this.txtGRAmount.BackColor = Color.Linen;
			this.txtGRAmount.BorderStyle = BorderStyle.FixedSingle;
			this.txtGRAmount.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtGRAmount.ForeColor = Color.Black;
			this.txtGRAmount.Location = new Point(498, 127);
			this.txtGRAmount.MaxLength = 80;
			this.txtGRAmount.Name = "txtGRAmount";
			this.txtGRAmount.Size = new Size(138, 26);
			this.txtGRAmount.TabIndex = 647;
			this.txtGRAmount.TextAlign = HorizontalAlignment.Right;
			this.txtGRAmount.KeyPress += new KeyPressEventHandler(this.txtGRAmount_KeyPress);
			this.txtGRAmount.Leave += new EventHandler(this.txt_Leave);
			this.txtRemarkSelect.BackColor = Color.Linen;
			this.txtRemarkSelect.BorderStyle = BorderStyle.FixedSingle;
			this.txtRemarkSelect.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtRemarkSelect.ForeColor = Color.Black;
			this.txtRemarkSelect.Location = new Point(870, 127);
			this.txtRemarkSelect.MaxLength = 50;
			this.txtRemarkSelect.Name = "txtRemarkSelect";
			this.txtRemarkSelect.Size = new Size(219, 26);
			this.txtRemarkSelect.TabIndex = 648;
			this.txtRemarkSelect.KeyDown += new KeyEventHandler(this.txtRemarkSelect_KeyDown);
			this.txtProduct.BackColor = Color.Linen;
			this.txtProduct.BorderStyle = BorderStyle.FixedSingle;
			this.txtProduct.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtProduct.ForeColor = Color.Black;
			this.txtProduct.Location = new Point(214, 127);
			this.txtProduct.MaxLength = 80;
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.Size = new Size(161, 26);
			this.txtProduct.TabIndex = 645;
			this.txtProduct.TextChanged += new EventHandler(this.txtProduct_TextChanged);
			this.txtProduct.Enter += new EventHandler(this.txtProduct_Enter);
			this.txtProduct.KeyDown += new KeyEventHandler(this.txtProduct_KeyDown);
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label1.Location = new Point(5, 4);
			this.label1.Name = "label1";
			this.label1.Size = new Size(58, 18);
			this.label1.TabIndex = 656;
			this.label1.Text = "Bill To";
			this.cbBillTo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cbBillTo.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cbBillTo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbBillTo.FlatStyle = FlatStyle.Flat;
			this.cbBillTo.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cbBillTo.FormattingEnabled = true;
			this.cbBillTo.Items.AddRange(new object[]
			{
				"PARTY",
				"CONSIGNEE"
			});
			this.cbBillTo.Location = new Point(80, 2);
			this.cbBillTo.Name = "cbBillTo";
			this.cbBillTo.Size = new Size(172, 24);
			this.cbBillTo.TabIndex = 657;
			this.txtChallanNo.BackColor = Color.Linen;
			this.txtChallanNo.BorderStyle = BorderStyle.FixedSingle;
			this.txtChallanNo.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtChallanNo.ForeColor = Color.Black;
			this.txtChallanNo.Location = new Point(4, 127);
			this.txtChallanNo.MaxLength = 80;
			this.txtChallanNo.Name = "txtChallanNo";
			this.txtChallanNo.Size = new Size(210, 26);
			this.txtChallanNo.TabIndex = 658;
			this.label5.AutoSize = true;
			this.label5.BackColor = Color.FromArgb(224, 224, 224);
			this.label5.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.ForeColor = Color.Black;
			this.label5.Location = new Point(652, 5);
			this.label5.Name = "label5";
			this.label5.Size = new Size(63, 18);
			this.label5.TabIndex = 30;
			this.label5.Text = "Labour";
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.FromArgb(224, 224, 224);
			this.label6.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label6.ForeColor = Color.Black;
			this.label6.Location = new Point(768, 4);
			this.label6.Name = "label6";
			this.label6.Size = new Size(74, 18);
			this.label6.TabIndex = 31;
			this.label6.Text = "Delivery";
			this.txtLabour.BackColor = Color.Linen;
			this.txtLabour.BorderStyle = BorderStyle.FixedSingle;
			this.txtLabour.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtLabour.ForeColor = Color.Black;
			this.txtLabour.Location = new Point(636, 127);
			this.txtLabour.MaxLength = 12;
			this.txtLabour.Name = "txtLabour";
			this.txtLabour.Size = new Size(117, 26);
			this.txtLabour.TabIndex = 659;
			this.txtLabour.TextAlign = HorizontalAlignment.Right;
			this.txtLabour.KeyDown += new KeyEventHandler(this.txtLabour_KeyDown);
			this.txtLabour.Leave += new EventHandler(this.txt_Leave);
			this.txtDelivery.BackColor = Color.Linen;
			this.txtDelivery.BorderStyle = BorderStyle.FixedSingle;
			this.txtDelivery.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtDelivery.ForeColor = Color.Black;
			this.txtDelivery.Location = new Point(753, 127);
			this.txtDelivery.MaxLength = 12;
			this.txtDelivery.Name = "txtDelivery";
			this.txtDelivery.Size = new Size(117, 26);
			this.txtDelivery.TabIndex = 660;
			this.txtDelivery.TextAlign = HorizontalAlignment.Right;
			this.txtDelivery.KeyDown += new KeyEventHandler(this.txtDelivery_KeyDown);
			this.txtDelivery.Leave += new EventHandler(this.txt_Leave);
			this.txtDeliveryTot.BackColor = Color.White;
			this.txtDeliveryTot.BorderStyle = BorderStyle.FixedSingle;
			this.txtDeliveryTot.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtDeliveryTot.ForeColor = Color.FromArgb(109, 98, 210);
			this.txtDeliveryTot.Location = new Point(910, 511);
			this.txtDeliveryTot.Name = "txtDeliveryTot";
			this.txtDeliveryTot.ReadOnly = true;
			this.txtDeliveryTot.Size = new Size(179, 26);
			this.txtDeliveryTot.TabIndex = 662;
			this.txtDeliveryTot.TextAlign = HorizontalAlignment.Right;
			this.label7.AutoSize = true;
			this.label7.BackColor = Color.Transparent;
			this.label7.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label7.ForeColor = Color.Black;
			this.label7.Location = new Point(812, 513);
			this.label7.Name = "label7";
			this.label7.Size = new Size(92, 18);
			this.label7.TabIndex = 661;
			this.label7.Text = "DELIVERY";
			this.txtSubTotal.BackColor = Color.White;
			this.txtSubTotal.BorderStyle = BorderStyle.FixedSingle;
			this.txtSubTotal.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtSubTotal.ForeColor = Color.FromArgb(109, 98, 210);
			this.txtSubTotal.Location = new Point(430, 511);
			this.txtSubTotal.Name = "txtSubTotal";
			this.txtSubTotal.ReadOnly = true;
			this.txtSubTotal.Size = new Size(143, 26);
			this.txtSubTotal.TabIndex = 664;
			this.txtSubTotal.TextAlign = HorizontalAlignment.Right;
			this.label8.AutoSize = true;
			this.label8.BackColor = Color.Transparent;
			this.label8.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label8.ForeColor = Color.Black;
			this.label8.Location = new Point(322, 513);
			this.label8.Name = "label8";
			this.label8.Size = new Size(102, 18);
			this.label8.TabIndex = 663;
			this.label8.Text = "SUB TOTAL";
			this.txtLabourTot.BackColor = Color.White;
			this.txtLabourTot.BorderStyle = BorderStyle.FixedSingle;
			this.txtLabourTot.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtLabourTot.ForeColor = Color.FromArgb(109, 98, 210);
			this.txtLabourTot.Location = new Point(663, 511);
			this.txtLabourTot.Name = "txtLabourTot";
			this.txtLabourTot.ReadOnly = true;
			this.txtLabourTot.Size = new Size(143, 26);
			this.txtLabourTot.TabIndex = 666;
			this.txtLabourTot.TextAlign = HorizontalAlignment.Right;
			this.label9.AutoSize = true;
			this.label9.BackColor = Color.Transparent;
			this.label9.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label9.ForeColor = Color.Black;
			this.label9.Location = new Point(579, 513);
			this.label9.Name = "label9";
			this.label9.Size = new Size(78, 18);
			this.label9.TabIndex = 665;
			this.label9.Text = "LABOUR";
			this.Sr.Frozen = true;
			this.Sr.HeaderText = "Sr.";
			this.Sr.Name = "Sr";
			this.Sr.ReadOnly = true;
			this.Sr.Width = 35;
			this.DcChallanNo.HeaderText = "Challan No.";
			this.DcChallanNo.Name = "DcChallanNo";
			this.DcChallanNo.Width = 170;
			dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.DcGRNo.DefaultCellStyle = dataGridViewCellStyle21;
			this.DcGRNo.HeaderText = "G.R. No.";
			this.DcGRNo.Name = "DcGRNo";
			this.DcGRNo.Width = 162;
			dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.DcGrDate.DefaultCellStyle = dataGridViewCellStyle22;
			this.DcGrDate.HeaderText = "G.R. Date";
			this.DcGrDate.Name = "DcGrDate";
			this.DcGrDate.Width = 122;
			dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.DcGrAmount.DefaultCellStyle = dataGridViewCellStyle23;
			this.DcGrAmount.HeaderText = "G.R. Amount";
			this.DcGrAmount.Name = "DcGrAmount";
			this.DcGrAmount.Width = 138;
			dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.DcLabour.DefaultCellStyle = dataGridViewCellStyle24;
			this.DcLabour.HeaderText = "Labour";
			this.DcLabour.Name = "DcLabour";
			this.DcLabour.Width = 118;
			dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.DcDelivery.DefaultCellStyle = dataGridViewCellStyle25;
			this.DcDelivery.HeaderText = "Delivery";
			this.DcDelivery.Name = "DcDelivery";
			this.DcDelivery.Width = 116;
			this.BillRemarks.HeaderText = "Remarks";
			this.BillRemarks.Name = "BillRemarks";
			this.BillRemarks.Width = 351;
			this.panelPrint.BackColor = Color.FromArgb(128, 128, 255);
			this.panelPrint.BorderStyle = BorderStyle.FixedSingle;
			this.panelPrint.Controls.Add(this.btnClosePnlPrint);
			this.panelPrint.Controls.Add(this.label13);
			this.panelPrint.Controls.Add(this.cbPrintFormat);
			this.panelPrint.Controls.Add(this.label11);
			this.panelPrint.Location = new Point(377, 230);
			this.panelPrint.Name = "panelPrint";
			this.panelPrint.Size = new Size(337, 107);
			this.panelPrint.TabIndex = 761;
			this.panelPrint.Visible = false;
			this.btnClosePnlPrint.BackColor = Color.Firebrick;
			this.btnClosePnlPrint.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnClosePnlPrint.Location = new Point(298, -2);
			this.btnClosePnlPrint.Name = "btnClosePnlPrint";
			this.btnClosePnlPrint.Size = new Size(38, 28);
			this.btnClosePnlPrint.TabIndex = 327;
			this.btnClosePnlPrint.Text = "X";
			this.btnClosePnlPrint.UseVisualStyleBackColor = false;
			this.btnClosePnlPrint.Click += new EventHandler(this.btnClosePnlPrint_Click);
			this.label13.AutoSize = true;
			this.label13.BackColor = Color.FromArgb(128, 128, 255);
			this.label13.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label13.ForeColor = Color.Black;
			this.label13.Location = new Point(13, 73);
			this.label13.Name = "label13";
			this.label13.Size = new Size(317, 18);
			this.label13.TabIndex = 326;
			this.label13.Text = "After Selection of Format Press Enter Key";
			this.cbPrintFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPrintFormat.FlatStyle = FlatStyle.Flat;
			this.cbPrintFormat.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cbPrintFormat.ForeColor = Color.FromArgb(0, 0, 192);
			this.cbPrintFormat.FormattingEnabled = true;
			this.cbPrintFormat.Items.AddRange(new object[]
			{
				"Preview",
				"Print",
				"Create Pdf",
				"Email To Party"
			});
			this.cbPrintFormat.Location = new Point(36, 37);
			this.cbPrintFormat.Name = "cbPrintFormat";
			this.cbPrintFormat.Size = new Size(202, 22);
			this.cbPrintFormat.TabIndex = 325;
			this.cbPrintFormat.KeyDown += new KeyEventHandler(this.cbPrintFormat_KeyDown);
			this.label11.AutoSize = true;
			this.label11.BackColor = Color.FromArgb(128, 128, 255);
			this.label11.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label11.ForeColor = Color.Black;
			this.label11.Location = new Point(33, 10);
			this.label11.Name = "label11";
			this.label11.Size = new Size(214, 18);
			this.label11.TabIndex = 321;
			this.label11.Text = "Choose Your Print Format ?";
			this.printDialog1.UseEXDialog = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(192, 192, 255);
			base.ClientSize = new Size(1090, 567);
			base.Controls.Add(this.panelPrint);
			base.Controls.Add(this.dgvList);
			base.Controls.Add(this.pnlLedger);
			base.Controls.Add(this.txtLabourTot);
			base.Controls.Add(this.label9);
			base.Controls.Add(this.txtSubTotal);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.txtDeliveryTot);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.txtSno);
			base.Controls.Add(this.txtDelivery);
			base.Controls.Add(this.txtLabour);
			base.Controls.Add(this.txtChallanNo);
			base.Controls.Add(this.cbBillTo);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.dgvProductDetails);
			base.Controls.Add(this.lblRemarks);
			base.Controls.Add(this.txtRemarksBill);
			base.Controls.Add(this.txtGrandTotal);
			base.Controls.Add(this.lblGrand);
			base.Controls.Add(this.dgv1);
			base.Controls.Add(this.dtpGRDate);
			base.Controls.Add(this.txtGRAmount);
			base.Controls.Add(this.txtRemarkSelect);
			base.Controls.Add(this.txtProduct);
			base.Controls.Add(this.lblParty);
			base.Controls.Add(this.lblCoverNoteDate);
			base.Controls.Add(this.txtSuppleInvNo);
			base.Controls.Add(this.lblSuppInvNo);
			base.Controls.Add(this.dtpSupple);
			base.Controls.Add(this.txtParty);
			base.Controls.Add(this.rtbPartyDetails);
			base.Controls.Add(this.lblPartyAddress);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.Fixed3D;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "frmTptDocketRecdBill";
			this.Text = "BILLING OF RECEIVED CHALLAN'S DOCKET";
			base.Load += new EventHandler(this.frmTptSupplementryBill_Load);
			this.pnlLedger.ResumeLayout(false);
			this.pnlLedger.PerformLayout();
			((ISupportInitialize)this.dgvPartyDetails).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.dgvList).EndInit();
			((ISupportInitialize)this.dgvProductDetails).EndInit();
			((ISupportInitialize)this.dgv1).EndInit();
			this.panelPrint.ResumeLayout(false);
			this.panelPrint.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
