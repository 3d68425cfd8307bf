/*
 * Lets the user pick a document type, a series, a date range and a first and last bill number,
 * then prints each bill in that number range as a Crystal report on the printer chosen in a print
 * dialog. Leaving the type, series or To-date field refills both bill lists. The rows come from
 * tSale, or for "TPT" companies from tptSale or tptDocChallan depending on the type text. The
 * Print button queries the chosen number range again and passes each row's number and second
 * column to ForPrint or ForPrintTpt, which load, filter, print and dispose one report per bill.
 * Every branch is steered by static GeneralClass settings (CompType, MultiSeries, CompID,
 * FnYrCode, the financial year bounds), and the SQL and dtBills fields are overwritten by each
 * fill.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmMultiPrinting : System.Windows.Forms.Form, ICommon
    {
        private IContainer components = null;
        /// <summary>
        /// Scratch query text shared by the fill and print methods; each one assigns it before use,
        /// so nothing carries over between calls.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// Rows from the latest bill-list fill. Only the first column is used, to fill both bill
        /// combo boxes.
        /// </summary>
        DataTable dtBills = null;

        public frmMultiPrinting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handled shortcuts return true so the key is not passed on to the focused control. F5
        /// resets the fields, Ctrl+X closes the form, and any unhandled key falls through to the
        /// base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm();break;
                case Keys.Control | Keys.S: SAVE();break;
                case Keys.Control | Keys.M: MODIFY();break;
                case Keys.Control | Keys.D:DELETE();break;
                case Keys.Control | Keys.X:CLOSE();break;
                case Keys.Control | Keys.L:LIST();break;
                case Keys.Control | Keys.H:SHOW();break;
                case Keys.Control | Keys.P:PRINT();break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        // load
        private void frmMultiPrinting_Load(object sender, System.EventArgs e)
        {
            this.Left = 65;
            this.Top = 5;
            // RefreshForm leaves the date pickers alone, so the date defaults below are set after
            // it and are not cleared.
            RefreshForm();
            // From starts at the financial year start. To is today, or the year end if today is
            // later, so a year that has already ended shows its full range.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now < GeneralClass.FinyrEnd) dtpBillsTo.Value = DateTime.Now;
            else
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
            // Runs after RefreshForm so a TPT company gets the type list "Invoice"/"Issue Challan"
            // in place of the designer's "Sale"/"Purchase". These texts must match the case labels
            // in fillBillsTpt, fillBillsForPrintTpt and ForPrintTpt.
            SettingAtLoad();
        }

        private void SettingAtLoad()
        {
            if (GeneralClass.CompType == "TPT")
            {
                cbType.Items.Clear();
                cbType.Items.Add("Invoice");
                cbType.Items.Add("Issue Challan");
            }
        }
        // refresh
        public void RefreshForm()
        {
            cbParty.Text = "";
            cbSeries.Text = "";
            cbType.Text = "";
            // The party row is hidden, and nothing in this form reads cbParty.
            lblParty.Visible = false;
            cbParty.Visible = false;
            // MultiSeries is compared as a string. Any value other than "False" enables the series
            // box, but the fill and print methods only filter by series when it is exactly "True".
            if (GeneralClass.MultiSeries == "False") cbSeries.Enabled = false;
            else cbSeries.Enabled = true;
            // Makes ORIGINAL the default, so ForPrint sends 'ORIGINAL' unless the user picks
            // another option.
            rbtnOriginal.Checked = true;
        }

        public void SAVE()
        {
        }

        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }

        // To fill sub series at leave of cb Type for multi series only
        private void fillSubSeries()
        {
            // Replaces the series list with the sub-series names for the current type and
            // financial year. OleDb binds ? parameters by the order they are added, not by their
            // names.
            OleDbCommand cmd = new OleDbCommand("Select sName from mSeriesSub Where sType=? and FnYrCode=? Order by sName");
            cmd.Connection = GeneralClass.con;
            cmd.Parameters.AddWithValue("@sType", cbType.Text);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = cmd;
            da.TableMappings.Add("table", "mSeriesSub");
            DataSet ds = new DataSet();
            da.Fill(ds);
            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            cbSeries.Items.Clear();
            // Only the first column (sName) of each row is added, in the query's name order.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cbSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        private void fillBills()
        {
            // Caps To at the financial year end and writes the cap back to the picker, so the user
            // sees the date that was actually queried.
            if (dtpBillsTo.Value > GeneralClass.FinyrEnd) dtpBillsTo.Value = GeneralClass.FinyrEnd;
            string dtFrom, dtTo;
            // Dates are built as year-month-day text without zero padding, e.g. 1 April 2013
            // becomes "2013-4-1", and are passed as text parameters to BETWEEN.
            dtFrom = dtpBillsFrom.Value.Year + "-" + dtpBillsFrom.Value.Month + "-" + dtpBillsFrom.Value.Day;
            dtTo = dtpBillsTo.Value.Year + "-" + dtpBillsTo.Value.Month + "-" + dtpBillsTo.Value.Day;
            // Both lists are cleared first, so repeated Leave events do not add the same numbers
            // twice.
            cbBillsFrom.Items.Clear(); cbBillsTo.Items.Clear();
            int i = 0;

            if (GeneralClass.MultiSeries == "True")
            {
                // The parameter order must match the ? order: series, from date, to date, CompId,
                // FnYrCode.
                SQL = " Select SalInvoiceNo, SalSaleType from tSale Where SalSeries=? and SalInvoiceDate between ? and ? and CompId=? and FnYrCode=? Order by SalInvoiceNo ";
                dtBills = SelectWithParams(SQL, cbSeries.Text, dtFrom, dtTo, GeneralClass.CompID, GeneralClass.FnYrCode);
                // Both combo boxes get the same numbers in invoice-number order. Because they are
                // drop-down lists, the print range can only be chosen from these values.
                while (i < dtBills.Rows.Count)
                {
                    cbBillsFrom.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                    cbBillsTo.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                    i++;
                }
            }
            else
            {
                SQL = " Select SalInvoiceNo, SalSaleType from tSale where SalInvoiceDate between ? and ?  and CompId=? and FnYrCode=?  Order by SalInvoiceNo ";
                dtBills = SelectWithParams(SQL, dtFrom, dtTo, GeneralClass.CompID, GeneralClass.FnYrCode);
                while (i < dtBills.Rows.Count)
                {
                    cbBillsFrom.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                    cbBillsTo.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                    i++;
                }
            }           
        }

        // for TPT
        private void fillBillsTpt()
        {
            if (dtpBillsTo.Value > GeneralClass.FinyrEnd) dtpBillsTo.Value = GeneralClass.FinyrEnd;
            string dtFrom, dtTo;
            dtFrom = dtpBillsFrom.Value.Year + "-" + dtpBillsFrom.Value.Month + "-" + dtpBillsFrom.Value.Day;
            dtTo = dtpBillsTo.Value.Year + "-" + dtpBillsTo.Value.Month + "-" + dtpBillsTo.Value.Day;
            cbBillsFrom.Items.Clear(); cbBillsTo.Items.Clear();
            int i = 0;
            // Any type text other than the two cases leaves both bill lists empty.
            switch (cbType.Text)
            {
                case "Invoice":
                    if (GeneralClass.MultiSeries == "True")
                    {
                        SQL = " Select SalbInvoiceNo, SalbMode from tptSale Where SalSeries=? and SalbInvoiceDate between ?  and ? and CompId=? and FnYrCode=? Order By SalbInvoiceNo ";
                        dtBills = SelectWithParams(SQL, cbSeries.Text, dtFrom, dtTo, GeneralClass.CompID, GeneralClass.FnYrCode);
                        while (i < dtBills.Rows.Count)
                        {
                            cbBillsFrom.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                            cbBillsTo.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                            i++;
                        }
                    }
                    else
                    {
                        SQL = " Select SalbInvoiceNo, SalbMode from tptSale Where SalbInvoiceDate between ?  and ?  and CompId=? and FnYrCode=? Order By SalbInvoiceNo ";
                        dtBills = SelectWithParams(SQL, dtFrom, dtTo, GeneralClass.CompID, GeneralClass.FnYrCode);
                        while (i < dtBills.Rows.Count)
                        {
                            cbBillsFrom.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                            cbBillsTo.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                            i++;
                        }
                    }
                    break;
                case "Issue Challan":
                    // Challans are not filtered by series, even when multiple series are on.
                    SQL = " Select tSchChallanNo, tSchrChallanEntryType from tptDocChallan Where tSchChallanDate between ?  and ?  and CompId=? and FnYrCode=? Order By tSchChallanNo ";
                    dtBills = SelectWithParams(SQL, dtFrom, dtTo, GeneralClass.CompID, GeneralClass.FnYrCode);
                    while (i < dtBills.Rows.Count)
                    {
                        cbBillsFrom.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                        cbBillsTo.Items.Add(dtBills.Rows[i].ItemArray.GetValue(0).ToString());
                        i++;
                    }
                    break;
            }
        }

        /// <summary>
        /// With multiple series, leaving the type only reloads the series list. The bill lists are
        /// filled when the series box is left. Without multiple series, the bills are loaded
        /// straight away.
        /// </summary>
        private void cbType_Leave(object sender, EventArgs e)
        {
            if (GeneralClass.MultiSeries == "True") fillSubSeries();
            else if (GeneralClass.CompType == "TPT") fillBillsTpt();
            else fillBills();
        }

        private void cbSeries_Leave(object sender, EventArgs e)
        {
            if (GeneralClass.CompType == "TPT") fillBillsTpt();
            else fillBills();
        }

        /// <summary>
        /// Only the To picker has a Leave handler, so a changed From date takes effect when To, the
        /// series or the type is left.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            if (GeneralClass.CompType == "TPT") fillBillsTpt();
            else fillBills();
        }

        private void fillBillsForPrint()
        {
            // Attaching printDocument1 lets the dialog write the chosen printer into its
            // PrinterSettings, which ForPrint and ForPrintTpt read. Cancel prints nothing.
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                SQL = " Select SalInvoiceNo, SalSaleType from tSale where SalInvoiceNo between ? and ?  and CompId=? and FnYrCode=? Order by SalInvoiceNo ";
                // This selects by number range, and by series when multiple series are on, not by
                // date. Each row is printed on its own, in invoice-number order.
                DataTable dt;
                if (GeneralClass.MultiSeries == "True")
                {
                    SQL = " Select SalInvoiceNo, SalSaleType from tSale where SalSeries=? and SalInvoiceNo between ? and ?  and CompId=? and FnYrCode=? Order by SalInvoiceNo ";
                    dt = SelectWithParams(SQL, cbSeries.Text, cbBillsFrom.Text.Trim(), cbBillsTo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                }
                else dt = SelectWithParams(SQL, cbBillsFrom.Text.Trim(), cbBillsTo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Column 0 is the invoice number and column 1 the sale type, which ForPrint
                    // uses to pick the report layout.
                    ForPrint(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString());
                }
            }
        }

        // for TPT
        private void fillBillsForPrintTpt()
        {
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                DataTable dt;int i;
                // The same type text that filled the lists picks the table here. An unmatched type
                // prints nothing.
                switch (cbType.Text)
                {
                    case "Invoice":
                        SQL = " Select SalbInvoiceNo, SalbMode from tptSale Where SalbInvoiceNo between ? and ?  and CompId=? and FnYrCode=? Order by SalbInvoiceNo ";
                        if (GeneralClass.MultiSeries == "True")
                        {
                            SQL = " Select SalbInvoiceNo, SalbMode from tptSale Where SalSeries=? and SalbInvoiceNo between ? and ?  and CompId=? and FnYrCode=? Order by SalbInvoiceNo ";
                            dt = SelectWithParams(SQL, cbSeries.Text, cbBillsFrom.Text.Trim(), cbBillsTo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                        }
                        else dt = SelectWithParams(SQL, cbBillsFrom.Text.Trim(), cbBillsTo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                        for (i = 0; i < dt.Rows.Count; i++) ForPrintTpt(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString());
                        break;
                    case "Issue Challan":
                        SQL = " Select tSchChallanNo, tSchrChallanEntryType from tptDocChallan Where tSchChallanNo between ? and ?  and CompId=? and FnYrCode=? Order by tSchChallanNo ";
                        dt = SelectWithParams(SQL, cbBillsFrom.Text.Trim(), cbBillsTo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                        for (i = 0; i < dt.Rows.Count; i++) ForPrintTpt(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString());
                        break;
                }
            }
        }

        /// <summary>
        /// Adds one "?" parameter per value, in order, because OleDb binds them by position. A
        /// query with no matching rows returns an empty table, so callers' loops simply do not run.
        /// </summary>
        private DataTable SelectWithParams(string query, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(query);
            cmd.Connection = GeneralClass.con;
            // Each value's .NET type sets the parameter type, so the date strings from the fill
            // methods are sent as text.
            foreach (object value in values) cmd.Parameters.AddWithValue("?", value);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // TPT companies print from the TPT tables and reports, and all other companies print
            // from tSale.
            if (GeneralClass.CompType == "TPT") fillBillsForPrintTpt();
            else fillBillsForPrint();
        }

        // For Normal
        private void ForPrint(String invno, String Type)
        {
            CrystalDecisions.CrystalReports.Engine.Database crDB;
            CrystalDecisions.CrystalReports.Engine.Tables crTables;

            // The same connection details are applied to every table in the loaded report below.
            CrystalDecisions.Shared.ConnectionInfo crConnectionInfo = new CrystalDecisions.Shared.ConnectionInfo();

            crConnectionInfo.ServerName = GeneralClass.ServerNameReport;
            crConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
            crConnectionInfo.UserID = GeneralClass.DataBaseUser;
            crConnectionInfo.Password = GeneralClass.DataBasePassword;
            // printType holds Crystal formula text, so each choice carries its own quotes. The blank
            // choice gives an empty string literal, and so does no radio button being checked.
            string printType = "''";
            if (rbtnOriginal.Checked) printType = "'ORIGINAL'";
            else if (rbtnDuplicate.Checked) printType = "'DUPLICATE'";
            else if (rbtnTriplicate.Checked) printType = "'TRIPLICATE'";
            else if (rbtnBlank.Checked) printType = "''";
            // Doubles single quotes so the number can sit inside the quoted string in the
            // selection formula, e.g. A'1 becomes 'A''1'.
            invno = invno.Replace("'", "''");

            // Reads the printer chosen in the dialog, so every bill in the batch goes to the same
            // printer.
            String prinname = printDocument1.PrinterSettings.PrinterName;
            CrystalDecisions.CrystalReports.Engine.ReportDocument crDocs = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

            // Only "WholeSale" (after trimming) loads the wholesale layout. Any other sale type,
            // including an empty one, loads the retail layout.
            if (Type.Trim().CompareTo("WholeSale") == 0)
            {
                crDocs.Load(GeneralClass.SaleReportFileNameWHS);
            }
            else
            {
                crDocs.Load(GeneralClass.SaleReportFileNameRetail);
            }

            // Both report files need a formula field named PrintType, or this indexer fails before
            // anything is printed.
            crDocs.DataDefinition.FormulaFields["PrintType"].Text = printType;
            crDB = crDocs.Database;
            crTables = crDB.Tables;
            // Applies the GeneralClass logon to each table, so the report reads from the
            // configured server and database.
            foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
            {
                CrystalDecisions.Shared.TableLogOnInfo crTableLogonInfo = crTable.LogOnInfo;
                crTableLogonInfo.ConnectionInfo = crConnectionInfo;
                crTable.ApplyLogOnInfo(crTableLogonInfo);
            }

            // The view in the formula depends on CompTaxType and must belong to the loaded report.
            // The formula limits the report to the one invoice.
            if (GeneralClass.CompTaxType == "PROD") crDocs.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + invno + "' ";
            else crDocs.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + invno + "' ";
            crDocs.PrintOptions.PrinterName = prinname;
            // Prints one collated copy. The page arguments 0, 0 print all pages.
            crDocs.PrintToPrinter(1, true, 0, 0);
            // Each bill loads its own report, so closing and disposing it here frees it before the
            // next row of the batch.
            crDocs.Close();
            crDocs.Dispose();
        }

        // For TPT
        private void ForPrintTpt(String invno, String Type)
        {
            CrystalDecisions.CrystalReports.Engine.Database crDB;
            CrystalDecisions.CrystalReports.Engine.Tables crTables;

            CrystalDecisions.Shared.ConnectionInfo crConnectionInfo = new CrystalDecisions.Shared.ConnectionInfo();

            crConnectionInfo.ServerName = GeneralClass.ServerNameReport;
            crConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
            crConnectionInfo.UserID = GeneralClass.DataBaseUser;
            crConnectionInfo.Password = GeneralClass.DataBasePassword;
            string printType = "''";
            if (rbtnOriginal.Checked) printType = "'ORIGINAL'";
            else if (rbtnDuplicate.Checked) printType = "'DUPLICATE'";
            else if (rbtnTriplicate.Checked) printType = "'TRIPLICATE'";
            else if (rbtnBlank.Checked) printType = "''";
            invno = invno.Replace("'", "''");
            String prinname = printDocument1.PrinterSettings.PrinterName;
            CrystalDecisions.CrystalReports.Engine.ReportDocument crDocs = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            // The type text chooses both the report file and the view used in the selection
            // formula.
            switch (cbType.Text)
            {
                case "Invoice":
                    crDocs.Load(GeneralClass.SaleReportFileNameWHS);
                    crDocs.DataDefinition.FormulaFields["PrintType"].Text = printType;
                    crDB = crDocs.Database;
                    crTables = crDB.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo crTableLogonInfo = crTable.LogOnInfo;
                        crTableLogonInfo.ConnectionInfo = crConnectionInfo;
                        crTable.ApplyLogOnInfo(crTableLogonInfo);
                    }
                    // Logistics companies pick between three views: docket or docket-vehicle by
                    // the Type column when manual billing is "False", otherwise the manual view.
                    // Other TPT companies use V_TptSaleRep.
                    if (GeneralClass.CompSubType == "Logistics")//Logistics
                    {
                        if (GeneralClass.TptManualBillingReqrd == "False")
                        {
                            if (Type == "General") crDocs.RecordSelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + invno + "' ";
                            else crDocs.RecordSelectionFormula = "{V_TptSaleRepDocketVeh.SalbInvoiceNo}='" + invno + "' ";
                        }
                        else crDocs.RecordSelectionFormula = "{V_TptSaleRepManual.SalbInvoiceNo}='" + invno + "' ";
                    }
                    else crDocs.RecordSelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + invno + "' ";
                    break;
                case "Issue Challan":
                    // Writes the choice into the static GeneralClass.RepVoucName, which other code
                    // can read after this call. Here it picks the challan file and the view.
                    if (Type.Equals("General")) GeneralClass.RepVoucName = "TptChallan";
                    else GeneralClass.RepVoucName = "TptChallanVeh";
                    if (GeneralClass.RepVoucName == "TptChallan") crDocs.Load("ChallanTpt.rpt");
                    else crDocs.Load("ChallanTptVeh.rpt");
                    crDocs.DataDefinition.FormulaFields["PrintType"].Text = printType;
                    crDB = crDocs.Database;
                    crTables = crDB.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo crTableLogonInfo = crTable.LogOnInfo;
                        crTableLogonInfo.ConnectionInfo = crConnectionInfo;
                        crTable.ApplyLogOnInfo(crTableLogonInfo);
                    }
                    // Sets the general challan view first, then overrides it for the vehicle
                    // report, so the formula's view always matches the loaded file.
                    crDocs.RecordSelectionFormula = "{V_TptDocChallanRep.tSchChallanNo}='" + invno + "' ";
                    if (GeneralClass.RepVoucName == "TptChallanVeh") 
                        crDocs.RecordSelectionFormula = "{V_TptDocChallanRepVeh.tSchChallanNo}='" + invno + "' ";
                    break;
            }
            crDocs.PrintOptions.PrinterName = prinname;
            crDocs.PrintToPrinter(1, true, 0, 0);
            crDocs.Close();
            crDocs.Dispose();
        }

        private void frmMultiPrinting_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview sends keys to the form first, so Enter acts like Tab anywhere on the
            // form. Moving focus this way also fires the Leave handlers that refill the lists.
            if (e.KeyChar == '\r') SendKeys.Send("{TAB}");
        }
    }
}
