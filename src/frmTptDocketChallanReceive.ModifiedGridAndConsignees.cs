/*
 * Loads consignment rows into the two grids of a transport challan receive form, and lets the user
 * create consignor and consignee master records inline. fillModifiedGrid picks a query from the
 * company sub-type, the FillGridByBillNo flag, the form caption and the chosen destination, then
 * passes the DataTable to fillModiGridSub, which copies columns into grid cells mostly by
 * position. The consignor and consignee Leave handlers check whether the typed name exists and
 * offer to add it, deriving the next code from the current maximum code. After inserting the
 * record they reload the combo, then look up the code for whatever name the combo holds.
 * SaveConsignee writes the ledger row and then OpeningSave adds a zero opening balance, so
 * CodeConsignee must be set before SaveConsignee runs. The other handlers move focus on Enter,
 * compute freight from the rate and restrict weight typing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmTptDocketChallanReceive : Form,ICommon
    {
        //------------------------------------------------FILL GRID-------------------------------------------

        private void fillModifiedGrid(string ChNo)
        {
            // Grids are filled only for the "Logistics" sub-type; for any other value this method
            // leaves both grids as they are.
            if (GeneralClass.CompSubType == "Logistics")
            {
                // When FillGridByBillNo is true, the rows of the challan ChNo go into dgv1. When
                // it is false, rows with an empty DorThrRecvNo go into dgv2, optionally narrowed
                // to one destination.
                if (FillGridByBillNo)
                {
                    // The caption picks the source: tptDocChallanReceiveDetails matched on
                    // tSchrRecvNo, or tptDocChRecIssToThrDetails matched on tIthrRecvNo.
                    if (this.Text.Trim().Equals("Transport Challan Receive (Docket)"))
                    {
                        SQL = " Select DorLrNo, DorLrDate, mCategory.Category, Consignee.Party as ConsigneeParty, ToSt.District as ToStn, DorDeleveryMode," +
                        " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorBillingOn, ConName as Consignor, DorActualWeight, DorRemarks," +
                        " ToSt.DstCode as DestCode, Consignee.LdgCode as ConsigneeCode, ConCode as ConsignorCode, CatCode, UntCode, FrmSt.District as FromStn," +
                        " FrmSt.DstCode as FrmStnCode, DorTransitLRNo, AgentLedger.Party as Agent, AgentLedger.LdgCode as AgentCode, DorRate, DorPrivateMark,"+
                        " DorDoorDelvChrg, DorOtherChrg, tptDocChallanReceiveDetails.tSchrRecvNo as tSchrRecvNo from tptDocChallanReceiveDetails " +
                        " Join mLedger as Consignee on tptDocChallanReceiveDetails.DorConsignee=Consignee.LdgCode " +
                        " Join mConsignee on tptDocChallanReceiveDetails.DorConsignor=mConsignee.ConCode " +
                        " Join mCategory on tptDocChallanReceiveDetails.DorCatCode=mCategory.CatCode Join mUnit on tptDocChallanReceiveDetails.DorUntCode=mUnit.UntCode " +
                        " Join mDistrict as FrmSt on tptDocChallanReceiveDetails.DorFromStn=FrmSt.DstCode Join mDistrict as ToSt on " +
                        " tptDocChallanReceiveDetails.DorToStation=ToSt.DstCode Left Join mLedger as AgentLedger on tptDocChallanReceiveDetails.DorAgentCode=AgentLedger.LdgCode " +
                        " Where tSchrRecvNo=? and " +
                        " tptDocChallanReceiveDetails.CompId='" + GeneralClass.CompID + "' and tptDocChallanReceiveDetails.FnYrCode='" + GeneralClass.FnYrCode + "' Order By DorSerial "; 
                    }
                    else
                    {
                        // The Dot columns are aliased to the Dor names because fillModiGridSub
                        // reads the last seven columns by those names. The first 23 columns are
                        // read by position, so their order must stay the same as in the other
                        // queries.
                        SQL = " Select DotLrNo, DotLrDate, mCategory.Category, Consignee.Party as ConsigneeParty, ToSt.District as ToStn, DotDeleveryMode," +
                        " DotPayMode, DotNoOfCase, DotChargedWeight, Unit, DotFreight, DotBillingOn, ConName as Consignor, DotActualWeight, DotRemarks," +
                        " ToSt.DstCode as DestCode, Consignee.LdgCode as ConsigneeCode, ConCode as ConsignorCode, CatCode, UntCode, FrmSt.District as FromStn," +
                        " FrmSt.DstCode as FrmStnCode, DotTransitLRNo, AgentLedger.Party as Agent, AgentLedger.LdgCode as AgentCode, DotRate as DorRate, DotPrivateMark as DorPrivateMark," +
                        " DotDoorDelvChrg as DorDoorDelvChrg, DotOtherChrg as DorOtherChrg, tptDocChRecIssToThrDetails.tSchrRecvNo as tSchrRecvNo from tptDocChRecIssToThrDetails" +
                        " Join mLedger as Consignee on tptDocChRecIssToThrDetails.DotConsignee=Consignee.LdgCode" +
                        " Join mConsignee on tptDocChRecIssToThrDetails.DotConsignor=mConsignee.ConCode " +
                        " Join mCategory on tptDocChRecIssToThrDetails.DotCatCode=mCategory.CatCode Join mUnit on tptDocChRecIssToThrDetails.DotUntCode=mUnit.UntCode" +
                        " Join mDistrict as FrmSt on tptDocChRecIssToThrDetails.DotFromStn=FrmSt.DstCode Join mDistrict as ToSt on" +
                        " tptDocChRecIssToThrDetails.DotToStation=ToSt.DstCode " +
                        " Left Join mLedger as AgentLedger on tptDocChRecIssToThrDetails.DotAgentCode=AgentLedger.LdgCode" +
                        " Where tIthrRecvNo=?" +
                        " and tptDocChRecIssToThrDetails.CompId='" + GeneralClass.CompID + "' and tptDocChRecIssToThrDetails.FnYrCode='" + GeneralClass.FnYrCode + "' Order By DotSerial ";
                    }
                    DataTable dt = new DataTable();
                    // OleDb binds parameters by position to the ? placeholder, so the name "@ChNo"
                    // is only a label and ChNo fills the single ? in either query.
                    OleDbCommand cmdChNo = new OleDbCommand(SQL, GeneralClass.con);
                    cmdChNo.CommandType = CommandType.Text;
                    cmdChNo.Parameters.Add("@ChNo", OleDbType.VarChar).Value = ChNo;
                    using (OleDbDataAdapter da = new OleDbDataAdapter(cmdChNo))
                    {
                        da.Fill(dt);
                    }
                    // Rows are appended to dgv1; unlike dgv2, nothing already in dgv1 is removed
                    // before the new rows are added.
                    fillModiGridSub(dt, dgv1);
                }
                else
                {
                    // Index 0 of cbToSation stands for all destinations. Any other index filters
                    // on the DstCode looked up from dtToStation by the combo text.
                    if (cbToSation.SelectedIndex == 0)
                    {
                        // Same column list and order as the other queries, so the positional reads
                        // in fillModiGridSub line up.
                        SQL = " Select DorLrNo, DorLrDate, mCategory.Category, Consignee.Party as ConsigneeParty, ToSt.District as ToStn, DorDeleveryMode," +
                        " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorBillingOn, ConName as Consignor, DorActualWeight, DorRemarks," +
                        " ToSt.DstCode as DestCode, Consignee.LdgCode as ConsigneeCode, ConCode as ConsignorCode, CatCode, UntCode, FrmSt.District as FromStn," +
                        " FrmSt.DstCode as FrmStnCode, DorTransitLRNo, AgentLedger.Party as Agent, AgentLedger.LdgCode as AgentCode, DorRate, DorPrivateMark," +
                        " DorDoorDelvChrg, DorOtherChrg, tptDocChallanReceiveDetails.tSchrRecvNo as tSchrRecvNo from tptDocChallanReceiveDetails " +
                        " Join mLedger as Consignee on tptDocChallanReceiveDetails.DorConsignee=Consignee.LdgCode " +
                        " Join mConsignee on tptDocChallanReceiveDetails.DorConsignor=mConsignee.ConCode " +
                        " Join mCategory on tptDocChallanReceiveDetails.DorCatCode=mCategory.CatCode Join mUnit on tptDocChallanReceiveDetails.DorUntCode=mUnit.UntCode " +
                        " Join mDistrict as FrmSt on tptDocChallanReceiveDetails.DorFromStn=FrmSt.DstCode Join mDistrict as ToSt on " +
                        " tptDocChallanReceiveDetails.DorToStation=ToSt.DstCode Left Join mLedger as AgentLedger on tptDocChallanReceiveDetails.DorAgentCode=AgentLedger.LdgCode " +
                        " Where DorThrRecvNo='' and " +
                        " tptDocChallanReceiveDetails.CompId='" + GeneralClass.CompID + "' and tptDocChallanReceiveDetails.FnYrCode='" + GeneralClass.FnYrCode + "' Order By DorSerial "; 
                    }
                    else
                    {

                        // FirstOrDefault() gives null if no row in dtToStation has a Station equal
                        // to the combo text, for example when the user has typed a name that is not
                        // in the list; the query then returns no rows.
                        var dstCode = dtToStation.AsEnumerable().Where(r => r["Station"].ToString() == cbToSation.Text)
                                  .Select(d => d["DstCode"].ToString()).FirstOrDefault();
                        // The destination filter is added to the same pending-row condition used
                        // in the all-destinations query.
                        SQL = " Select DorLrNo, DorLrDate, mCategory.Category, Consignee.Party as ConsigneeParty, ToSt.District as ToStn, DorDeleveryMode," +
                        " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorBillingOn, ConName as Consignor, DorActualWeight, DorRemarks," +
                        " ToSt.DstCode as DestCode, Consignee.LdgCode as ConsigneeCode, ConCode as ConsignorCode, CatCode, UntCode, FrmSt.District as FromStn," +
                        " FrmSt.DstCode as FrmStnCode, DorTransitLRNo, AgentLedger.Party as Agent, AgentLedger.LdgCode as AgentCode, DorRate, DorPrivateMark," +
                        " DorDoorDelvChrg, DorOtherChrg, tptDocChallanReceiveDetails.tSchrRecvNo as tSchrRecvNo from tptDocChallanReceiveDetails " +
                        " Join mLedger as Consignee on tptDocChallanReceiveDetails.DorConsignee=Consignee.LdgCode " +
                        " Join mConsignee on tptDocChallanReceiveDetails.DorConsignor=mConsignee.ConCode " +
                        " Join mCategory on tptDocChallanReceiveDetails.DorCatCode=mCategory.CatCode Join mUnit on tptDocChallanReceiveDetails.DorUntCode=mUnit.UntCode " +
                        " Join mDistrict as FrmSt on tptDocChallanReceiveDetails.DorFromStn=FrmSt.DstCode Join mDistrict as ToSt on " +
                        " tptDocChallanReceiveDetails.DorToStation=ToSt.DstCode Left Join mLedger as AgentLedger on tptDocChallanReceiveDetails.DorAgentCode=AgentLedger.LdgCode " +
                        " Where ToSt.DstCode='" + dstCode + "' and DorThrRecvNo='' and " +
                        " tptDocChallanReceiveDetails.CompId='" + GeneralClass.CompID + "' and tptDocChallanReceiveDetails.FnYrCode='" + GeneralClass.FnYrCode + "' Order By DorSerial "; 
                    }
                    DataTable dt = new DataTable();
                    dt = GeneralClass.SelectionQuery(SQL);
                    // dgv2 is pruned inside fillModiGridSub before these rows are appended, which
                    // keeps ticked rows from other destinations.
                    fillModiGridSub(dt, dgv2);
                }
            }

        }

        /// <summary>
        /// Appends one grid row per DataTable row. Cells 1 to 23 come from columns 0 to 22 by
        /// position, and cells 24 to 30 come from named columns. Cell 0 gets a running serial
        /// number only for dgv1. For dgv2, existing rows are pruned first so that a reload does not
        /// duplicate them.
        /// </summary>
        private void fillModiGridSub(DataTable dt, DataGridView dgv)
        {
            if (dgv.Name == dgv2.Name)
            {
                // The loop stops before the last row, which is the empty new-row entry the grid
                // keeps at the end; the RowCount - 2 indexing below relies on the same row.
                for (int i = 0; i < dgv2.Rows.Count - 1; i++)
                {
                    // Rows the user has not ticked are dropped so only selected consignments
                    // survive a reload; ticked rows whose cell 5 (destination station) matches the
                    // chosen station, or every ticked row when all destinations are chosen, are
                    // dropped as well, because the query below brings them back and they would
                    // otherwise appear twice.
                    if (!Convert.ToBoolean(dgv2.Rows[i].Cells["DcSelect"].Value))
                    {
                        dgv2.Rows.RemoveAt(i);
                        // RemoveAt shifts later rows up one place, so i is stepped back to examine
                        // the row that moved into slot i. Example: removing row 0 of rows 0, 1, 2
                        // puts the old row 1 at index 0, and without i-- it would be skipped.
                        i--;
                    }
                    else if (cbToSation.SelectedIndex == 0 || dgv2.Rows[i].Cells[5].Value.ToString().Trim().Equals(cbToSation.Text.Trim()))
                    {
                        dgv2.Rows.RemoveAt(i);
                        // Same index step-back as above after removing a row that the new query
                        // will bring back.
                        i--;
                    }

                }
            }
            // Rows.Add inserts ahead of the new-row entry, so the added row sits at RowCount - 2.
            // Example: a grid holding only the new-row entry has RowCount 1; after Add it is 2,
            // and the row just added is at index 0.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgv.Rows.Add();
                if (dgv.Name == "dgv1")
                    dgv.Rows[dgv.RowCount - 2].Cells[0].Value = (i + 1).ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[1].Value = dt.Rows[i][0].ToString();
                // Column 1 is the LR date, shown as day/month/year. A DBNull date would make
                // Convert.ToDateTime throw.
                dgv.Rows[dgv.RowCount - 2].Cells[2].Value = Convert.ToDateTime(dt.Rows[i][1]).ToString("dd/MM/yyyy");
                dgv.Rows[dgv.RowCount - 2].Cells[3].Value = dt.Rows[i][2].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[4].Value = dt.Rows[i][3].ToString();
                // Cell 5 receives ToStn, the destination name that the dgv2 pruning loop compares
                // with cbToSation.Text.
                dgv.Rows[dgv.RowCount - 2].Cells[5].Value = dt.Rows[i][4].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[6].Value = dt.Rows[i][5].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[7].Value = dt.Rows[i][6].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[8].Value = dt.Rows[i][7].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[9].Value = dt.Rows[i][8].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[10].Value = dt.Rows[i][9].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[11].Value = dt.Rows[i][10].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[12].Value = dt.Rows[i][11].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[13].Value = dt.Rows[i][12].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[14].Value = dt.Rows[i][13].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[15].Value = dt.Rows[i][14].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[16].Value = dt.Rows[i][15].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[17].Value = dt.Rows[i][16].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[18].Value = dt.Rows[i][17].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[19].Value = dt.Rows[i][18].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[20].Value = dt.Rows[i][19].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[21].Value = dt.Rows[i][20].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[22].Value = dt.Rows[i][21].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[23].Value = dt.Rows[i][22].ToString();
                // From here on, columns are read by name, which is why the second query aliases
                // its Dot columns to these Dor names.
                dgv.Rows[dgv.RowCount - 2].Cells[24].Value = dt.Rows[i]["Agent"].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[25].Value = dt.Rows[i]["AgentCode"].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[26].Value = dt.Rows[i]["DorRate"].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[27].Value = dt.Rows[i]["DorPrivateMark"].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[28].Value = dt.Rows[i]["DorDoorDelvChrg"].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[29].Value = dt.Rows[i]["DorOtherChrg"].ToString();
                dgv.Rows[dgv.RowCount - 2].Cells[30].Value = dt.Rows[i]["tSchrRecvNo"].ToString();
            }

        }

        //-------------------------------- EVENTS-----------------------------

        private void cbPayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only pay mode index 1 lets freight be typed. Every other selection resets freight to
            // "0" and locks the box.
            if (cbPayMode.SelectedIndex == 1) txtFreight.ReadOnly = false;
            else { txtFreight.Text = "0"; txtFreight.ReadOnly = true; }
        }

        private void cbConsignor_Leave(object sender, EventArgs e)
        {
            // CName is kept so the typed name can be put back after fillConsignor reloads the
            // list.
            string CName = cbConsignor.Text.Trim();
            if (cbConsignor.Text.Trim() != "")
            {
                string strCheck = " Select ConName from dbo.mConsignee Where ConName='" + cbConsignor.Text.Trim().Replace("'", "''") + "'";
                // A false result from DataCheck is treated as the name not being in mConsignee,
                // which leads to the add prompt.
                Boolean blChecked = GeneralClass.DataCheck(strCheck);
                if (!blChecked)
                {
                    DialogResult d = MessageBox.Show("Are you sure to Add this Consignor ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {

                        // The next code is the last five characters of the highest ConCode plus
                        // one. Example: a max ConCode of "CON10007" gives "10007", then 10008,
                        // then "CON10008". An empty table makes max return NULL, which gives
                        // "CON10001".
                        float MaxCode = 1;
                        try
                        {
                            string strMaxCd = "Select right(max(ConCode),5) from mConsignee";
                            OleDbCommand cmd = new OleDbCommand(strMaxCd, GeneralClass.con);
                            cmd.CommandType = CommandType.Text;
                            OleDbDataReader reader = cmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader.IsDBNull(0))
                                        MaxCode = 10001;
                                    else
                                    {
                                        MaxCode = Convert.ToSingle(reader.GetValue(0).ToString());
                                        MaxCode = MaxCode + 1;
                                    }
                                }
                            }
                            reader.Close();
                            // CodeConsignor is set only when the lookup succeeds. If it throws,
                            // the message is shown and whatever CodeConsignor already held is sent
                            // to spConsignee.
                            CodeConsignor = "CON" + MaxCode.ToString();
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show(Ex.Message);
                        }


                        OleDbCommand myCommand = null;
                        // With OleDb, stored-procedure parameters are passed by position, so the
                        // order of the Add calls below must match spConsignee's parameter order.
                        // Fields not entered on this form are sent blank or 0.
                        myCommand = new OleDbCommand("spConsignee");

                        myCommand.Connection = GeneralClass.con;

                        myCommand.CommandType = CommandType.StoredProcedure;

                        myCommand.Parameters.Add("@CompId", OleDbType.VarChar).Value = GeneralClass.CompID;

                        myCommand.Parameters.Add("@ConCode", OleDbType.VarChar).Value = CodeConsignor;

                        myCommand.Parameters.Add("@ConType", OleDbType.VarChar).Value = "Consignor";

                        myCommand.Parameters.Add("@ConName", OleDbType.VarChar).Value = cbConsignor.Text;

                        myCommand.Parameters.Add("@ConAdd1", OleDbType.VarChar).Value = "";

                        myCommand.Parameters.Add("@ConAdd2", OleDbType.VarChar).Value = "";

                        myCommand.Parameters.Add("@ConPhone", OleDbType.VarChar).Value = "";

                        myCommand.Parameters.Add("@ConMobile", OleDbType.Numeric).Value = 0;

                        myCommand.Parameters.Add("@ConContPerson", OleDbType.VarChar).Value = "";

                        myCommand.Parameters.Add("@ConConPerMob", OleDbType.Numeric).Value = 0;

                        myCommand.Parameters.Add("@ConTinNo", OleDbType.VarChar).Value = "";

                        myCommand.Parameters.Add("@ConCstNo", OleDbType.VarChar).Value = "";

                        myCommand.Parameters.Add("@ConPlace", OleDbType.VarChar).Value = "";

                        myCommand.Parameters.Add("@ConAdd3", OleDbType.VarChar).Value = "";

                        // GeneralClass.con must already be open, as ExecuteNonQuery throws on a
                        // closed connection.
                        myCommand.ExecuteNonQuery();
                        MessageBox.Show("Consignor Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fillConsignor();
                        cbConsignor.Text = CName;
                    }
                }
            }
            // This runs on every Leave, whether or not a record was added, so CodeConsignor always
            // follows the name now in the combo.
            CodeConsignor = GeneralClass.FindCode("Select ConCode from dbo.mConsignee where ConName='" + cbConsignor.Text.Replace("'", "''") + "'", "mConsignee");
        }

        /// <summary>
        /// Enter moves on to the consignee. F2 opens frmConsignee as a child of the same MDI
        /// parent; the combo is not reloaded here when that form closes.
        /// </summary>
        private void cbConsignor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbConsignee.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmConsignee n = new frmConsignee();
                n.MdiParent = this.MdiParent;
                n.Show();
            }
        }

        private void cbConsignee_Leave(object sender, EventArgs e)
        {
            // Mirrors the consignor handler, but checks mLedger.Party, builds LDG codes and saves
            // through SaveConsignee instead of a stored procedure.
            string CName = cbConsignee.Text.Trim();
            if (cbConsignee.Text.Trim() != "")
            {
                string strCheck = " Select Party from mLedger Where Party='" + cbConsignee.Text.Trim().Replace("'", "''") + "' ";
                Boolean blChecked = GeneralClass.DataCheck(strCheck);
                if (!blChecked)
                {
                    DialogResult d = MessageBox.Show("Are you sure to Add this Consignee ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        float MaxCode = 1;
                        try
                        {

                            // The next-code rule is the same as for consignors, applied over all
                            // LdgCode values. Example: a max of "LDG10250" gives "LDG10251"; an
                            // empty table gives "LDG10001".
                            string strMaxCd = " Select right(max(LdgCode),5) from mLedger ";
                            OleDbCommand cmdMaxCd = new OleDbCommand(strMaxCd, GeneralClass.con);
                            cmdMaxCd.CommandType = CommandType.Text;
                            OleDbDataReader reader = cmdMaxCd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader.IsDBNull(0))
                                        MaxCode = 10001;
                                    else
                                    {
                                        MaxCode = Convert.ToSingle(reader.GetValue(0).ToString());
                                        MaxCode = MaxCode + 1;
                                    }
                                }
                            }
                            reader.Close();
                            CodeConsignee = "LDG" + MaxCode.ToString();
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show(Ex.Message);
                        }
                        // SaveConsignee inserts with CodeConsignee, so the code must be computed
                        // just above before this call.
                        SaveConsignee();
                        fillConsignee();
                        cbConsignee.Text = CName;
                    }
                }
            }
            CodeConsignee = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbConsignee.Text.Replace("'", "''") + "'", "mLedger");
        }

        /// <summary>
        /// Saves the consignee name as a new mLedger party under the SUNDRY DEBTORS group, then
        /// adds its opening entry. Blank text does nothing, and a name already present shows an
        /// error and returns focus to the combo.
        /// </summary>
        private void SaveConsignee()
        {
            SQL = "Select Party from mLedger Where Party='" + cbConsignee.Text.Replace("'", "''") + "' ";
            Boolean blChecked = GeneralClass.DataCheck(SQL);
            if (cbConsignee.Text != "")
            {
                if (!blChecked)
                {
                    // The group code is looked up by group name and becomes the new party's
                    // account group.
                    string AcgCode = GeneralClass.FindCode("Select AcgCode from mAcGroup where GroupName='SUNDRY DEBTORS'", "mAcGroup");
                    string PAN = "";
                    string Guardian = "";
                    string Client = "";
                    string VatNo = "";
                    string TINNo = "";
                    string ModePay = "";
                    string BankAcname = "";
                    string BankAcno = "";
                    string BankBranch = "";
                    string BankAdd = "";
                    // These zero and blank locals only fill value positions in the insert below.
                    int ltFromDate = 0;
                    int ltToDate = 0;
                    int RCMLedger = 0;
                    int Inclusive = 0;
                    int ExcOtherDiscBillDisc = 0;
                    int ExcOtherDiscBillSc = 0;
                    int ExcOtherDiscBillDb = 0;

                    string PartyName = cbConsignee.Text.Trim().Replace("'", "''");
                    // The insert gives no column list, so the number and order of values must
                    // match mLedger's columns exactly. PartyName fills two consecutive positions,
                    // and apostrophes in it are doubled for the SQL literal.
                    SQL = " Insert into mLedger values ('" + GeneralClass.CompID + "','" + CodeConsignee + "','" + PartyName + "','" + PartyName + "'," +
                        " '" + AcgCode + "','','','','','','' , '','','','',''," + 0 + ", '','',''," + 0 + ",'','', '','','', " + 0 + "," + 0 + ",'Inform Only', 'Bill By Bill','Rate1'," +
                        "'','','','', '','','','','','', '' ,'', '', '','" + VatNo + "','CST', '" + TINNo + "','" + ModePay + "', '', '" + BankAcname + "', '" + 0 + "', '" + 0 + "'," +
                        " '" + ltFromDate + "', '" + ltToDate + "','" + RCMLedger + "','" + Inclusive + "','" + ExcOtherDiscBillDisc + "','" + ExcOtherDiscBillSc + "','" + ExcOtherDiscBillDb + "'," +
                        "'" + PAN + "','" + Guardian + "','" + Client + "', 'BILL','Consignee','','', '', '','','" + BankAcno + "'," + 0 + "," + 0 + ", " + 0 + ", " + 0 + ", " + 0 + "," + 0 + "," + 0 + ", " + 0 + "," +
                        "'0 . Default ((Rate * Qty ) - Disc + Tax)',''," + 0 + ",'', '','','','" + 0 + "', '', '" + 0 + "','','', '','', '','','" + BankBranch + "',  '','','','" + BankAdd + "','Show', 'Rate1'," +
                        "'','','' ,'1900-01-01','1900-01-01','', '', 'UNREGISTERED', '', '1900-01-01', '', '','Active','Not Applicable','','1900-01-01')";
                    GeneralClass.InsUpDeleCall(SQL);
                    // OpeningSave looks up the new LdgCode by party name, so it must run after the
                    // ledger insert above.
                    OpeningSave();
                    MessageBox.Show("Consingee Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    fillConsignee();
                }
                else
                {
                    MessageBox.Show("Party already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbConsignee.Focus();
                }
            }
        }

        /// <summary>
        /// Adds a zero debit opening balance for the consignee, dated at the financial-year start,
        /// to mOpLedger, plus a matching tPartyLedger row that uses the same OPL code.
        /// </summary>
        private void OpeningSave()
        {
            string party = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbConsignee.Text.Replace("'", "''") + "'", "mLedger");
            // The date parts are joined without zero-padding, so a start in month 4 on day 1
            // becomes the year followed by "-4-1".
            string date = GeneralClass.FinYrSt.Year + "-" + GeneralClass.FinYrSt.Month + "-" + GeneralClass.FinYrSt.Day;
            string vch = "Opening";
            float s = 1;
            // Same next-code rule as the master records: the last five characters of the highest
            // OplCode plus one, with an OPL prefix, or OPL10001 when mOpLedger is empty.
            SQL = "Select right(max(OplCode),5) from mOpLedger";

            OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
            cmd.CommandType = CommandType.Text;
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    if (reader.IsDBNull(0)) s = 10001;
                    else
                    {
                        s = Convert.ToSingle(reader.GetValue(0).ToString());
                        s = s + 1;
                    }
                }
            }
            reader.Close();
            string opLedgerCode = "OPL" + s.ToString();
            SQL = " Insert into mOpLedger values ('" + GeneralClass.CompID + "','" + opLedgerCode + "','" + party + "'," + 0 + ", 'Dr','" + date + "','" + GeneralClass.FnYrCode + "')";
            GeneralClass.InsUpDeleCall(SQL);
            // opLedgerCode fills two positions of the tPartyLedger row, and the voucher type is
            // "Opening".
            SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + vch + "','" + party + "','" + opLedgerCode + "','" + 0 + "', " +
                " '" + opLedgerCode + "','" + date + "'," + 0 + "," + 0 + "," + 0 + ", " + 0 + ",'" + GeneralClass.FnYrCode + "')";
            GeneralClass.InsUpDeleCall(SQL);
        }

        /// <summary>
        /// Enter moves on to the category. F2 opens frmLedger as a child of the same MDI parent.
        /// </summary>
        private void cbConsignee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbCategory.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger m = new frmLedger();
                m.MdiParent = this.MdiParent;
                m.Show();
            }
        }

        private void dgvList_CurrentCellChanged(object sender, EventArgs e)
        {
            // Clearing searchvalue makes typing in a different cell start a fresh prefix search.
            searchvalue = "";
        }

        /// <summary>
        /// Type-ahead search: each key is appended to searchvalue, and the first row whose
        /// current-column value starts with it, ignoring case, is selected and scrolled to the top.
        /// Example: typing "a" then "b" searches for "ab". A null cell value throws, and the
        /// message is shown.
        /// </summary>
        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                searchvalue = searchvalue + e.KeyChar;
                foreach (DataGridViewRow dr in dgvList.Rows)
                {
                    if (dr.Cells[dgvList.CurrentCell.ColumnIndex].Value.ToString().ToLower().StartsWith(searchvalue.ToLower()))
                    {
                        dr.Selected = true;
                        dgvList.FirstDisplayedScrollingRowIndex = dr.Index;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtTransitGRNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                dtpGRDate.Focus();
        }

        private void dtpReceive_Leave(object sender, EventArgs e)
        {
            // AddDays(1) also accepts times of day on the last financial-year day when FinyrEnd
            // holds a midnight value. Focus returns to the picker, but leaving is not cancelled.
            if (dtpReceive.Value < GeneralClass.FinYrSt || dtpReceive.Value > GeneralClass.FinyrEnd.AddDays(1))
            {
                MessageBox.Show("Date is out of Financial Year, Please Correct It !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtpReceive.Focus();
            }
            DateTime LimitFirstdate = GeneralClass.FinYrSt;
            DateTime LimitEnddate = GeneralClass.LimitEndDate;
            // A second check against LimitEndDate follows, so both warnings can appear for one
            // date.
            if (LimitFirstdate > dtpReceive.Value || LimitEnddate < dtpReceive.Value)
            {
                MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt + "' and '" + GeneralClass.FinyrEnd + "' \nCall for assistance 09000000000", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dtpReceive.Focus();
            }
        }


        //******************LOGISTICS***********************
        private void cbAgent_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus from the agent to the billing-on combo.
            if (e.KeyData == Keys.Return)
                cbBillingOn.Focus();
        }


        /// <summary>
        /// Enter computes freight from the billing basis: index 0 is charged weight × rate, index 1
        /// is cases × rate, and index 2 takes the rate as a fixed amount. Products are rounded to 2
        /// places with the default to-even rounding; for example, 10.25 × 3.5 = 35.875 becomes
        /// 35.88. With no billing basis selected, freight keeps its value.
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtRate.Text.Trim() == "")
                    txtRate.Text = "0";
                switch (cbBillingOn.SelectedIndex)
                {
                    case 0:
                        // An empty weight or case count gets a default of 0, as the rate does;
                        // Convert.ToDecimal still throws on non-numeric text.
                        if (txtChargedWeight.Text.Trim() == "")
                            txtChargedWeight.Text = "0";
                        txtFreight.Text = Math.Round(Convert.ToDecimal(txtChargedWeight.Text) * Convert.ToDecimal(txtRate.Text),2).ToString();
                        break;
                    case 1:
                        if (txtNoOfCase.Text.Trim() == "")
                            txtNoOfCase.Text = "0";
                        txtFreight.Text = Math.Round(Convert.ToDecimal(txtNoOfCase.Text) * Convert.ToDecimal(txtRate.Text),2).ToString();
                        break;
                    case 2:
                        // Under fixed billing the rate text is copied as is, with no rounding.
                        txtFreight.Text = txtRate.Text;
                        break;
                }
                txtFreight.Focus();
            }
        }
      
        /// <summary>
        /// Enter moves to the charged weight and copies the actual weight into it when charged is 0
        /// or unparsable and actual is positive; a failed TryParse yields 0. The rest filters keys
        /// to digits, control keys and a single '.', with at most two decimals.
        /// </summary>
        private void txtActualWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtChargedWeight.Focus();
                decimal chargedWt, actualWt;
                decimal.TryParse(txtChargedWeight.Text, out chargedWt);
                decimal.TryParse(txtActualWeight.Text, out actualWt);
                if(chargedWt == 0 && actualWt > 0)
                txtChargedWeight.Text = txtActualWeight.Text;
            }

            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            
            // The decimal limit applies only when no text is selected, because a typed key then
            // replaces the selection. Example: with "12.34", Substring from the dot is ".34"
            // (length 3), so another digit is rejected.
            if (!char.IsControl(e.KeyChar) && txtActualWeight.SelectionLength == 0)
            {
                if (txtActualWeight.Text.IndexOf('.') > -1)
                {
                    if (txtActualWeight.Text.Substring(txtActualWeight.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter moves from the private mark to the billing-on combo.
        /// </summary>
        private void txtPrivateMark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbBillingOn.Focus();
        }

        private void txtDoorDelvCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtOtherCharges.Focus();
        }

        /// <summary>
        /// Enter moves from freight to the door-delivery charge, and from there to the
        /// other-charges box.
        /// </summary>
        private void txtFreight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtDoorDelvCharges.Focus();
        }

    }
}
