/*
 * Looks up a GR/LR docket number as the user types, lists matching bookings in a grid, loads the
 * chosen docket's details and stored status, and saves a new status. txtProduct_TextChanged fills
 * the shared dtProducts table and grid, and fillDetails then reads the chosen row back out of that
 * same table. SaveData replaces the docket's row in tptGrTrackStatus. btnProcess_Click copies
 * every row of that table from GeneralClass.con into TrackStatus on GeneralClass.con1. A docket
 * with a recorded unloading date shows a flashing DELIVERED label driven by a WinForms timer and
 * the shared sec counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;

namespace DRATAVIO
{
    public class frmTptGrErack_cs : Form, ICommon 
    {
        private System.Windows.Forms.Label lblBookedBy;
        private System.Windows.Forms.ComboBox cbBookedBy;
        private System.Windows.Forms.TextBox txtToStation;
        private System.Windows.Forms.DateTimePicker dtpBooking;
        private System.Windows.Forms.TextBox txtFromStation;
        private System.Windows.Forms.TextBox txtBookingNo;
        private System.Windows.Forms.Label lblBookingDate;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.Label lblToStation;
        private System.Windows.Forms.Label lblBookingNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.DateTimePicker dtpStatusDate;
        private System.Windows.Forms.Label lblDespatchDate;
        private System.Windows.Forms.Label lblDeleveryDoneBy;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.DateTimePicker dtpDelevery;
        private System.Windows.Forms.Label lblDeleveryDateTime;
        private System.Windows.Forms.DataGridView dgvProductDetails;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.TextBox txtConsignor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtConsignee;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblNotifyMessage;

        /// <summary>
        /// Shared query buffer: txtProduct_TextChanged, fillDetails and SaveData each overwrite it
        /// before running their own statement, so its value is only meaningful right after it is
        /// built.
        /// </summary>
        string SQL = string.Empty;
        string PrdName = "";
        string Vcode = "";
        string BrokCode = "";
        string AcTranType = "";
        OleDbTransaction OlTrSave = null;
        /// <summary>
        /// Holds the last lookup result plus one appended blank row; fillDetails searches it by
        /// DocLrNo, so it must come from the most recent TextChanged query.
        /// </summary>
        DataTable dtProducts = new DataTable();
        int UrSno = 0;
        /// <summary>
        /// Tick counter for the DELIVERED notice: fillDetails sets it to 100, each tick adds 100,
        /// and the label hides once it passes 10000.
        /// </summary>
        int sec = 0;
        /// <summary>
        /// Read only by NotifyMess, where it must be false for the tick handler to be attached.
        /// </summary>
        bool flagNotiMess = false;

        private System.ComponentModel.IContainer components = null;

        public frmTptGrErack_cs()
        {
            InitializeComponent();           
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal, e.g. Bay's End
        /// becomes Bay''s End; a null value is returned unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// The grid is designed at 88x25 and enlarged here to 944x299 so the lookup list covers the
        /// form below the docket box.
        /// </summary>
        private void frmTptGrErack_cs_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
            dgvProductDetails.Width = 944;
            dgvProductDetails.Height = 299;

        }

        /// <summary>
        /// Index 0 selects the designer's only list item, SELF. When the docket box held text,
        /// clearing it raises TextChanged, whose empty-prefix lookup can show the grid, so hiding
        /// the grid on the next line must come after this.
        /// </summary>
        public void RefreshForm()
        {
            cbBookedBy.SelectedIndex = 0;
            txtProduct.Text = null;
            dgvProductDetails.Visible = false;
            txtBookingNo.Text = "";
            txtFromStation.Text = "";
            txtToStation.Text = "";
            txtStatus.Text = "";
            dtpBooking.Value = System.DateTime.Now;
            dtpDelevery.Value = System.DateTime.Now;
            dtpStatusDate.Value = System.DateTime.Now; 
            txtConsignor.Text = "";
            txtConsignee.Text = "";
            lblNotifyMessage.Visible = false;
            
        }

        /// <summary>
        /// SaveData returns nothing, so the same blank checks are repeated here: when docket or
        /// status is blank SaveData has already warned, and this returns without the success
        /// message and without clearing the form.
        /// </summary>
        public void SAVE()
        {
            DialogResult dlgRes = MessageBox.Show("Are you sure to update ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                SaveData();
                if (txtProduct.Text.Trim() == "" || txtStatus.Text.Trim() == "") return;
                MessageBox.Show("Saved Successfuly", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                RefreshForm();
            }
        }
        /// <summary>
        /// Runs exactly the same confirm, save and reset steps as SAVE.
        /// </summary>
        public void MODIFY()
        {
            DialogResult dlgRes = MessageBox.Show("Are you sure to update ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                SaveData();
                if (txtProduct.Text.Trim() == "" || txtStatus.Text.Trim() == "") return;
                MessageBox.Show("Saved Successfuly", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                RefreshForm();
            }
        }
        public void DELETE()
        {
        }
        /// <summary>
        /// Closes the form through the ICommon command set.
        /// </summary>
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




        private void lblDeleveryDoneBy_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every change of the docket box and re-queries with a LIKE prefix, so typing A1
        /// lists every number starting with A1. Index 0 of the combo reads bookings, and
        /// GeneralClass.CompSubType picks the docket table or the register table. Any exception
        /// ends the handler silently; for example, when no lookup has yet bound columns, Columns[0]
        /// below throws.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBookedBy.SelectedIndex == 0)
                {
                    if (GeneralClass.CompSubType == "Logistics")
                    {
                        // Lists only dockets with DocChallan=1 for the current company and
                        // financial year; this is the only query that returns UnloadingDate, which
                        // fillDetails checks.
                        SQL = " Select DocLrDate, DocLrNo, mConsignee.Party as Consignee,  mDistrict.District as Destination, DocDeleveryMode, DocPayMode, " +
                            " DocNoOfCase, DocChargedWeight, Unit, DocBillingOn, DocGrandTotal, consingee1.ConName as Consignor, DocActualWeight, " +
                            " DocBookingNo as BookingNo, DocDeleveryDate as DeliveryDate, FromDst.District as FromStn, DocUnloadingDate AS UnloadingDate " +
                            " from tptBookingDocket LEFT join mLedger as mConsignee on tptBookingDocket.DocConsignee=mConsignee.LdgCode " +
                            " Left Join mConsignee as consingee1 on tptBookingDocket.DocConsignor=consingee1.ConCode " +
                            " Join mDistrict on  tptBookingDocket.DocToStn=mDistrict.DstCode " +
                            " Join mDistrict as FromDst on tptBookingDocket.DocFromStn=FromDst.DstCode" +
                            " Join mUnit on tptBookingDocket.DocUntCode=mUnit.UntCode " +
                            " Where DocLrNo like '" + SqlText(txtProduct.Text) + "%' and tptBookingDocket.CompId='" + GeneralClass.CompID + "' and " +
                            " tptBookingDocket.FnYrCode='" + GeneralClass.FnYrCode + "' and DocChallan=1 Order by Destination ";
                    }
                    else
                    {
                        // Aliases register columns to the Doc* names so that fillDetails and the
                        // grid setup find the same names and column order; Weight fills both
                        // weight columns. This query filters by company only, not by financial
                        // year.
                        SQL = " Select LRDate as DocLrDate, LRNo as DocLrNo, mConsignee.Party as Consignee, mDistrict.District as Destination, " +
                            " DeleveryMode as DocDeleveryMode, PayMode as DocPayMode, NoOfCase as DocNoOfCase, Weight as DocChargedWeight, Unit, " +
                            " BillingOn as DocBillingOn, GrossAmount as DocGrandTotal, consingee1.ConName as Consignor, Weight as DocActualWeight, " +
                            " mDistrictFrom.District as FromStn, BookingNo, DeliveryDate " +
                            " from tptBookingRegister LEFT join mLedger as mConsignee on tptBookingRegister.Consignee=mConsignee.LdgCode " +
                            " left join mConsignee as consingee1 on tptBookingRegister.Consignor=consingee1.ConCode " +
                            " join mDistrict on  tptBookingRegister.ToStation=mDistrict.DstCode" +
                            " join mUnit on tptBookingRegister.UntCode=mUnit.UntCode " +
                            " join mDistrict as mDistrictFrom on  tptBookingRegister.FromStation=mDistrictFrom.DstCode " +
                            " Where LrNo like '" + SqlText(txtProduct.Text) + "%' and tptBookingRegister.CompId='" + GeneralClass.CompID + "' Order by Destination ";
                    }
                }
                else
                {
                    // Returns Dor* column names; fillDetails only loads fields when index 0 is
                    // selected, so rows listed from this query are not loaded into the form.
                    SQL = " Select DorLrDate, DorLrNo, mConsignee.Party as Consignee, District as Destination, DorDeleveryMode, DorPayMode, DorNoOfCase, " +
                        " DorChargedWeight, Unit, DorBillingOn, DorFreight, consingee1.ConName as Consignor, DorActualWeight, DorFromStn, DorBookingNo " +
                        " from tptDocChallanReceiveDetails join mLedger as mConsignee on tptDocChallanReceiveDetails.DorConsignee=mConsignee.LdgCode " +
                        "  Left Join mConsignee as consingee1 on tptDocChallanReceiveDetails.DorConsignor=consingee1.ConCode " +
                        "  Join mDistrict on  tptDocChallanReceiveDetails.DorToStation=mDistrict.DstCode" +
                        " join mUnit on tptDocChallanReceiveDetails.DorUntCode=mUnit.UntCode " +
                        " Where DorLrNo like '" + SqlText(txtProduct.Text) + "%' and tptDocChallanReceiveDetails.CompId='" + GeneralClass.CompID + "'" +
                        " Order by Destination ";
                }

                dtProducts = GeneralClass.SelectionQuery(SQL);
                if (dtProducts.Rows.Count > 0)
                {
                    // Appends one empty row after the results; with three matches the table then
                    // has four rows, and index 3 is blank.
                    DataRow row = dtProducts.NewRow();
                    dtProducts.Rows.InsertAt(row, dtProducts.Rows.Count);
                    dgvProductDetails.Visible = true;
                    dgvProductDetails.DataSource = (dtProducts);
                    // The bound Count - 1 skips the blank row. Column 0 keeps its date value with
                    // the time part dropped, and is shown as dd/MM/yyyy.
                    for (int i = 0; i < dtProducts.Rows.Count - 1; i++)
                    {
                        dgvProductDetails.Rows[i].Cells[0].Value = Convert.ToDateTime(dtProducts.Rows[i][0]).Date;
                    }
                    dgvProductDetails.Columns[0].DefaultCellStyle.Format = "dd/MM/yyyy";
                }
                else
                    dgvProductDetails.Visible = false;

                // Columns are addressed by position 0 to 12, which relies on all three queries
                // putting their first thirteen columns in the same order; later columns such as
                // BookingNo keep their default width and header.
                dgvProductDetails.Columns[0].Width = 90;
                dgvProductDetails.Columns[0].HeaderText = "GR Date";
                dgvProductDetails.Columns[1].Width = 100;
                dgvProductDetails.Columns[1].HeaderText = "GR/LR No";
                dgvProductDetails.Columns[2].Width = 150;
                dgvProductDetails.Columns[2].HeaderText = "Consignee";
                dgvProductDetails.Columns[3].Width = 150;
                dgvProductDetails.Columns[3].HeaderText = "Destination";
                dgvProductDetails.Columns[4].Width = 90;
                dgvProductDetails.Columns[4].HeaderText = "Delv.Mode";
                dgvProductDetails.Columns[5].Width = 90;
                dgvProductDetails.Columns[5].HeaderText = "Pay Mode";
                dgvProductDetails.Columns[6].Width = 50;
                dgvProductDetails.Columns[6].HeaderText = "Case";
                dgvProductDetails.Columns[7].Width = 70;
                dgvProductDetails.Columns[7].HeaderText = "Weight";
                dgvProductDetails.Columns[8].Width = 50;
                dgvProductDetails.Columns[8].HeaderText = "Unit";
                dgvProductDetails.Columns[9].Width = 90;
                dgvProductDetails.Columns[9].HeaderText = "Billing On";
                dgvProductDetails.Columns[10].Width = 90;
                dgvProductDetails.Columns[10].HeaderText = "Grand Total";
                dgvProductDetails.Columns[11].Width = 150;
                dgvProductDetails.Columns[11].HeaderText = "Consignor";
                dgvProductDetails.Columns[12].Width = 100;
                dgvProductDetails.Columns[12].HeaderText = "Actual Wt.";

                // Right-aligns the numeric columns: case count, weight, grand total and actual
                // weight.
                dgvProductDetails.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvProductDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvProductDetails.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvProductDetails.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Enter takes the GR/LR number from the row above the current one. Setting the docket box
        /// text raises TextChanged, which re-queries dtProducts for that number and can show the
        /// grid again, so the grid is hidden after it and fillDetails reads the refreshed table.
        /// </summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProduct.Text = dgvProductDetails.Rows[dgvProductDetails.CurrentRow.Index - 1].Cells[1].Value.ToString();
                dgvProductDetails.Visible = false;

                fillDetails();
            }
        }

        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // The blank appended row holds DBNull, which gives an empty string here.
            PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
        }

        /// <summary>
        /// Loads the chosen docket only when index 0 is selected. Single needs exactly one row
        /// whose DocLrNo equals the box text; the prefix match can return A10 and A100, but only
        /// A10 equals A10. No match or a repeated number throws out of this method.
        /// </summary>
        private void fillDetails()
        {
            if (cbBookedBy.SelectedIndex == 0)
            {
                DataRow dr = dtProducts.AsEnumerable().Where(r => r["DocLrNo"].ToString() == txtProduct.Text).Single();
                txtConsignor.Text = dr["Consignor"].ToString();
                txtConsignee.Text = dr["Consignee"].ToString();
                txtToStation.Text = dr["Destination"].ToString();
                txtBookingNo.Text = dr["BookingNo"].ToString();
                txtFromStation.Text = dr["FromStn"].ToString();
                dtpBooking.Value = Convert.ToDateTime(dr["DocLrDate"]);
                dtpDelevery.Value = Convert.ToDateTime(dr["DeliveryDate"]);
                txtStatus.Text = "";
                dtpStatusDate.Value = System.DateTime.Now;
                try
                {
                    // When no status is stored yet, Rows[0] throws. The catch then leaves the
                    // status text empty and the date at the current time.
                    SQL = " Select CurrentStatus, StatusDate from tptGrTrackStatus Where GRNo='" + SqlText(txtProduct.Text) + "' and " +
                        " CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtUpdate = GeneralClass.SelectionQuery(SQL);
                    txtStatus.Text = dtUpdate.Rows[0][0].ToString();
                    dtpStatusDate.Value = Convert.ToDateTime(dtUpdate.Rows[0][1]);
                }
                catch (Exception) { }
                // The Contains check keeps the register branch, which has no UnloadingDate column,
                // from failing; any unloading date other than 1900-01-01 counts as unloaded.
                if (dr.Table.Columns.Contains("UnloadingDate") && Convert.ToDateTime(dr["UnloadingDate"]) != Convert.ToDateTime("1900-01-01"))
                {
                    // Restarting at 100 with one running timer means 100 ticks, about 50 seconds
                    // at 500 ms, until sec exceeds 10000 and the label hides.
                    sec = 100;
                    NotifyMess("DELIVERED");
                }
                else
                    lblNotifyMessage.Visible = false;

                // Moves the caret to the status box, the first step of the Enter chain that ends
                // in SAVE from the status date.
                txtStatus.Focus();
            }
        }

        /// <summary>
        /// Down moves focus into the lookup grid. Return loads the current grid row directly,
        /// unlike the grid's own Enter, which reads the row above.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvProductDetails.Focus();
            else if (e.KeyData == Keys.Return)
            {
                if (dgvProductDetails.Rows.Count > 0)
                {
                    txtProduct.Text = dgvProductDetails.Rows[dgvProductDetails.CurrentRow.Index].Cells[1].Value.ToString();
                    dgvProductDetails.Visible = false;

                    fillDetails();
                }
            }
        }

        /// <summary>
        /// Delete then insert keeps one tptGrTrackStatus row per company, financial year and GR
        /// number. The insert lists no columns, so its ten values must follow the table's column
        /// order: company, year, GR number, booking date, from, to, expected delivery, status,
        /// status date and booking number. Only the status date keeps its time part.
        /// </summary>
        void SaveData()
        {
            if (txtProduct.Text.Trim() != "")
            {
                if (txtStatus.Text.Trim() != "")
                {
                    SQL = " Delete from tptGrTrackStatus Where CompId='" + GeneralClass.CompID + "' and " +
                        " FnYrCode='" + GeneralClass.FnYrCode + "' " +
                        " and GRNo='" + SqlText(txtProduct.Text) + "' ";
                    GeneralClass.InsUpDeleCall(SQL);

                    SQL = " Insert Into tptGrTrackStatus Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "', '" + SqlText(txtProduct.Text) + "', " +
                        " '" + dtpBooking.Value.ToString("yyyy-MM-dd") + "','" + SqlText(txtFromStation.Text) + "','" + SqlText(txtToStation.Text) + "', " +
                        " '" + dtpDelevery.Value.ToString("yyyy-MM-dd") + "', '" + SqlText(txtStatus.Text) + "','" + dtpStatusDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + "', " +
                        " '" + SqlText(txtBookingNo.Text) + "' ) ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
                else
                    MessageBox.Show("Please Enter Status to Update", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand); ;
            }
            else
                MessageBox.Show("Please Select any G.R. to Update", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand); ;
        }

        /// <summary>
        /// Reads from GeneralClass.con and writes to GeneralClass.con1, which is opened and closed
        /// here. The reader runs before TrackStatus is truncated, so the read does not depend on
        /// the target table.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            DialogResult dlgRes = MessageBox.Show("Are You Sure To Upload Data in Your Website For Tracking ? ", "Dratavio-Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                string selectSql = " Select GRNo, BookingDate, FromStation, ToStation, ExpctDelvDate, CurrentStatus, StatusDate, CompId, FnYrCode from tptGrTrackStatus ";
                // TrackStatus is emptied before any copy, so after the upload it holds exactly the
                // rows read here. It holds them for every company and financial year, because selectSql
                // has no filter.
                string truncateSql = " Truncate table TrackStatus ";
                string insertSql = "";


                // con1 is opened before the try, and the finally closes the reader first and then
                // con1, even when a read or insert throws.
                GeneralClass.con1.Open();
                OleDbDataReader reader = null;
                try
                {
                OleDbCommand selectCom = new OleDbCommand(selectSql, GeneralClass.con);
                selectCom.CommandType = CommandType.Text;
                reader = selectCom.ExecuteReader();

                OleDbCommand truncateCom = new OleDbCommand(truncateSql, GeneralClass.con1);
                truncateCom.CommandType = CommandType.Text;
                truncateCom.ExecuteNonQuery();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        String TrkGrNo = reader.GetValue(0).ToString();
                        DateTime TrkbDate = (DateTime)reader.GetValue(1);
                        // Builds Year-Month-Day without zero padding, so a single-digit month or
                        // day is written as one digit; the time part of every date is dropped,
                        // including the status date.
                        String TrkbDates = TrkbDate.Year + "-" + TrkbDate.Month + "-" + TrkbDate.Day;
                        String TrkFrom = reader.GetValue(2).ToString();
                        String TrkTo = reader.GetValue(3).ToString();
                        DateTime TrkdDDate = (DateTime)reader.GetValue(4);
                        String TrkdDDates = TrkdDDate.Year + "-" + TrkdDDate.Month + "-" + TrkdDDate.Day;
                        String TrkStatus = reader.GetValue(5).ToString();
                        DateTime TrksDate = (DateTime)reader.GetValue(6);
                        String TrkDStd = TrksDate.Year + "-" + TrksDate.Month + "-" + TrksDate.Day;
                        String TrkComDiv = reader.GetValue(7).ToString();
                        String TrkFnYr = reader.GetValue(8).ToString();

                        insertSql = " Insert into TrackStatus (GRNo, BookingDate, FromStation, ToStation, ExpctDelvDate, CurrentStatus, StatusDate, CompId, FnYrCode) Values (";
                        insertSql = insertSql + " '" + SqlText(TrkGrNo) + "','" + TrkbDates + "','" + SqlText(TrkFrom) + "','" + SqlText(TrkTo) + "','" + TrkdDDates + "','" + SqlText(TrkStatus) + "','" + TrkDStd + "','" + SqlText(TrkComDiv) + "','" + SqlText(TrkFnYr) + "' )";

                        OleDbCommand insertCom = new OleDbCommand(insertSql, GeneralClass.con1);
                        insertCom.CommandType = CommandType.Text;
                        insertCom.ExecuteNonQuery();
                    }
                    // The success message appears only when the source had rows; with none,
                    // TrackStatus is still emptied and nothing is shown.
                    MessageBox.Show("Uploaded Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                }
                finally
                {
                    if (reader != null) reader.Close();
                    GeneralClass.con1.Close();
                }
            }
        }

        /// <summary>
        /// Return moves focus from the status text to the status date.
        /// </summary>
        private void txtStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                dtpStatusDate.Focus();
        }

        /// <summary>
        /// Return in the status date calls SAVE, so docket, Enter, status, Enter, date, Enter saves
        /// without the mouse.
        /// </summary>
        private void dtpStatusDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                SAVE();
        }

        /// <summary>
        /// Each call creates and starts a new 500 ms timer and shows the message at once. Setting
        /// Enabled to false and then calling Start leaves the timer running. The tick handler is
        /// attached only while sec is under 1000 and flagNotiMess is false; fillDetails sets sec to
        /// 100 first, so that condition holds.
        /// </summary>
        private void NotifyMess(string message)
        {
            Timer timer = new Timer();
            timer.Interval = 500;
            timer.Enabled = false;
            timer.Start();
            lblNotifyMessage.Visible = true;
            lblNotifyMessage.Text = message;
            if (sec < 1000 && flagNotiMess == false)
            {
                timer.Tick += new EventHandler(timer_Tick);
            }
        }

        /// <summary>
        /// Uses the label's current ForeColor as the toggle. The designer sets it to DarkBlue, so
        /// the first tick switches to DarkGreen italic 22 and the next back to DarkBlue bold 20.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            sec += 100;
            if (lblNotifyMessage.ForeColor == Color.DarkGreen)
            {
                lblNotifyMessage.ForeColor = Color.DarkBlue;
                lblNotifyMessage.Font = new System.Drawing.Font("Verdana", 20, FontStyle.Bold);
            }
            else
            {
                lblNotifyMessage.ForeColor = Color.DarkGreen;
                lblNotifyMessage.Font = new System.Drawing.Font("Verdana", 22, FontStyle.Italic);
            }
            if (sec > 10000)
                lblNotifyMessage.Visible = false;
        }

        /// <summary>
        /// Disposes the designer's components container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the combo offers only SELF, every detail box and both booking dates are
        /// disabled, so only the docket box, status and status date take input. The grid is
        /// read-only with full-row selection, and the text box, grid, status and date events are
        /// wired here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTptGrErack_cs));
            this.lblBookedBy = new System.Windows.Forms.Label();
            this.cbBookedBy = new System.Windows.Forms.ComboBox();
            this.txtToStation = new System.Windows.Forms.TextBox();
            this.dtpBooking = new System.Windows.Forms.DateTimePicker();
            this.txtFromStation = new System.Windows.Forms.TextBox();
            this.txtBookingNo = new System.Windows.Forms.TextBox();
            this.lblBookingDate = new System.Windows.Forms.Label();
            this.lblFromStation = new System.Windows.Forms.Label();
            this.lblToStation = new System.Windows.Forms.Label();
            this.lblBookingNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.dtpStatusDate = new System.Windows.Forms.DateTimePicker();
            this.lblDespatchDate = new System.Windows.Forms.Label();
            this.lblDeleveryDoneBy = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.dtpDelevery = new System.Windows.Forms.DateTimePicker();
            this.lblDeleveryDateTime = new System.Windows.Forms.Label();
            this.dgvProductDetails = new System.Windows.Forms.DataGridView();
            this.btnProcess = new System.Windows.Forms.Button();
            this.txtConsignor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConsignee = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNotifyMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBookedBy
            // 
            this.lblBookedBy.AutoSize = true;
            this.lblBookedBy.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookedBy.Location = new System.Drawing.Point(24, 6);
            this.lblBookedBy.Name = "lblBookedBy";
            this.lblBookedBy.Size = new System.Drawing.Size(76, 16);
            this.lblBookedBy.TabIndex = 0;
            this.lblBookedBy.Text = "Booked By";
            // 
            // cbBookedBy
            // 
            this.cbBookedBy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbBookedBy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBookedBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBookedBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBookedBy.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBookedBy.FormattingEnabled = true;
            this.cbBookedBy.Items.AddRange(new object[] {
            "SELF"});
            this.cbBookedBy.Location = new System.Drawing.Point(116, 4);
            this.cbBookedBy.Name = "cbBookedBy";
            this.cbBookedBy.Size = new System.Drawing.Size(119, 22);
            this.cbBookedBy.TabIndex = 1;
            // 
            // txtToStation
            // 
            this.txtToStation.BackColor = System.Drawing.Color.Linen;
            this.txtToStation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtToStation.Enabled = false;
            this.txtToStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtToStation.ForeColor = System.Drawing.Color.Black;
            this.txtToStation.Location = new System.Drawing.Point(390, 162);
            this.txtToStation.MaxLength = 20;
            this.txtToStation.Name = "txtToStation";
            this.txtToStation.Size = new System.Drawing.Size(178, 23);
            this.txtToStation.TabIndex = 13;
            // 
            // dtpBooking
            // 
            this.dtpBooking.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBooking.CalendarMonthBackground = System.Drawing.Color.Linen;
            this.dtpBooking.CalendarTitleBackColor = System.Drawing.Color.Linen;
            this.dtpBooking.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBooking.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBooking.CustomFormat = "dd/MM/yyyy";
            this.dtpBooking.Enabled = false;
            this.dtpBooking.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBooking.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBooking.Location = new System.Drawing.Point(454, 75);
            this.dtpBooking.Name = "dtpBooking";
            this.dtpBooking.Size = new System.Drawing.Size(113, 22);
            this.dtpBooking.TabIndex = 9;
            // 
            // txtFromStation
            // 
            this.txtFromStation.BackColor = System.Drawing.Color.Linen;
            this.txtFromStation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFromStation.Enabled = false;
            this.txtFromStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFromStation.ForeColor = System.Drawing.Color.Black;
            this.txtFromStation.Location = new System.Drawing.Point(116, 162);
            this.txtFromStation.MaxLength = 20;
            this.txtFromStation.Name = "txtFromStation";
            this.txtFromStation.Size = new System.Drawing.Size(200, 23);
            this.txtFromStation.TabIndex = 11;
            // 
            // txtBookingNo
            // 
            this.txtBookingNo.BackColor = System.Drawing.Color.Linen;
            this.txtBookingNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBookingNo.Enabled = false;
            this.txtBookingNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBookingNo.ForeColor = System.Drawing.Color.Black;
            this.txtBookingNo.Location = new System.Drawing.Point(116, 75);
            this.txtBookingNo.MaxLength = 20;
            this.txtBookingNo.Name = "txtBookingNo";
            this.txtBookingNo.Size = new System.Drawing.Size(275, 23);
            this.txtBookingNo.TabIndex = 7;
            // 
            // lblBookingDate
            // 
            this.lblBookingDate.AutoSize = true;
            this.lblBookingDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBookingDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookingDate.ForeColor = System.Drawing.Color.Black;
            this.lblBookingDate.Location = new System.Drawing.Point(403, 78);
            this.lblBookingDate.Name = "lblBookingDate";
            this.lblBookingDate.Size = new System.Drawing.Size(39, 16);
            this.lblBookingDate.TabIndex = 8;
            this.lblBookingDate.Text = "Date";
            // 
            // lblFromStation
            // 
            this.lblFromStation.AutoSize = true;
            this.lblFromStation.BackColor = System.Drawing.Color.Transparent;
            this.lblFromStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromStation.ForeColor = System.Drawing.Color.Black;
            this.lblFromStation.Location = new System.Drawing.Point(25, 165);
            this.lblFromStation.Name = "lblFromStation";
            this.lblFromStation.Size = new System.Drawing.Size(73, 16);
            this.lblFromStation.TabIndex = 10;
            this.lblFromStation.Text = "From Stn.";
            // 
            // lblToStation
            // 
            this.lblToStation.AutoSize = true;
            this.lblToStation.BackColor = System.Drawing.Color.Transparent;
            this.lblToStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToStation.ForeColor = System.Drawing.Color.Black;
            this.lblToStation.Location = new System.Drawing.Point(321, 164);
            this.lblToStation.Name = "lblToStation";
            this.lblToStation.Size = new System.Drawing.Size(57, 16);
            this.lblToStation.TabIndex = 12;
            this.lblToStation.Text = "To Stn.";
            // 
            // lblBookingNo
            // 
            this.lblBookingNo.AutoSize = true;
            this.lblBookingNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBookingNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookingNo.ForeColor = System.Drawing.Color.Black;
            this.lblBookingNo.Location = new System.Drawing.Point(25, 77);
            this.lblBookingNo.Name = "lblBookingNo";
            this.lblBookingNo.Size = new System.Drawing.Size(85, 16);
            this.lblBookingNo.TabIndex = 6;
            this.lblBookingNo.Text = "Booking No.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(203, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(175, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "GR/LR (Docket) Details";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(244, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "GR/LR (Docket No)";
            // 
            // txtProduct
            // 
            this.txtProduct.BackColor = System.Drawing.Color.Linen;
            this.txtProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduct.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProduct.ForeColor = System.Drawing.Color.Black;
            this.txtProduct.Location = new System.Drawing.Point(390, 4);
            this.txtProduct.MaxLength = 80;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(178, 23);
            this.txtProduct.TabIndex = 3;
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            // 
            // dtpStatusDate
            // 
            this.dtpStatusDate.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpStatusDate.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpStatusDate.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpStatusDate.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpStatusDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtpStatusDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpStatusDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStatusDate.Location = new System.Drawing.Point(116, 290);
            this.dtpStatusDate.Name = "dtpStatusDate";
            this.dtpStatusDate.Size = new System.Drawing.Size(200, 22);
            this.dtpStatusDate.TabIndex = 19;
            this.dtpStatusDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpStatusDate_KeyDown);
            // 
            // lblDespatchDate
            // 
            this.lblDespatchDate.AutoSize = true;
            this.lblDespatchDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblDespatchDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDespatchDate.ForeColor = System.Drawing.Color.Black;
            this.lblDespatchDate.Location = new System.Drawing.Point(25, 290);
            this.lblDespatchDate.Name = "lblDespatchDate";
            this.lblDespatchDate.Size = new System.Drawing.Size(88, 16);
            this.lblDespatchDate.TabIndex = 18;
            this.lblDespatchDate.Text = "Status Date";
            // 
            // lblDeleveryDoneBy
            // 
            this.lblDeleveryDoneBy.AutoSize = true;
            this.lblDeleveryDoneBy.BackColor = System.Drawing.Color.Transparent;
            this.lblDeleveryDoneBy.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleveryDoneBy.ForeColor = System.Drawing.Color.Black;
            this.lblDeleveryDoneBy.Location = new System.Drawing.Point(25, 264);
            this.lblDeleveryDoneBy.Name = "lblDeleveryDoneBy";
            this.lblDeleveryDoneBy.Size = new System.Drawing.Size(52, 16);
            this.lblDeleveryDoneBy.TabIndex = 16;
            this.lblDeleveryDoneBy.Text = "Status";
            this.lblDeleveryDoneBy.Click += new System.EventHandler(this.lblDeleveryDoneBy_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.Color.Linen;
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatus.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.ForeColor = System.Drawing.Color.Black;
            this.txtStatus.Location = new System.Drawing.Point(116, 262);
            this.txtStatus.MaxLength = 50;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(451, 23);
            this.txtStatus.TabIndex = 17;
            this.txtStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStatus_KeyDown);
            // 
            // dtpDelevery
            // 
            this.dtpDelevery.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDelevery.CalendarMonthBackground = System.Drawing.Color.Linen;
            this.dtpDelevery.CalendarTitleBackColor = System.Drawing.Color.Linen;
            this.dtpDelevery.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDelevery.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDelevery.CustomFormat = "dd/MM/yyyy";
            this.dtpDelevery.Enabled = false;
            this.dtpDelevery.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDelevery.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDelevery.Location = new System.Drawing.Point(187, 195);
            this.dtpDelevery.Name = "dtpDelevery";
            this.dtpDelevery.Size = new System.Drawing.Size(129, 22);
            this.dtpDelevery.TabIndex = 15;
            // 
            // lblDeleveryDateTime
            // 
            this.lblDeleveryDateTime.AutoSize = true;
            this.lblDeleveryDateTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblDeleveryDateTime.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleveryDateTime.ForeColor = System.Drawing.Color.Black;
            this.lblDeleveryDateTime.Location = new System.Drawing.Point(25, 198);
            this.lblDeleveryDateTime.Name = "lblDeleveryDateTime";
            this.lblDeleveryDateTime.Size = new System.Drawing.Size(156, 16);
            this.lblDeleveryDateTime.TabIndex = 14;
            this.lblDeleveryDateTime.Text = "Expect. Delevery Date";
            // 
            // dgvProductDetails
            // 
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvProductDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductDetails.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProductDetails.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProductDetails.GridColor = System.Drawing.Color.White;
            this.dgvProductDetails.Location = new System.Drawing.Point(2, 32);
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProductDetails.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvProductDetails.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvProductDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductDetails.Size = new System.Drawing.Size(88, 25);
            this.dgvProductDetails.TabIndex = 4;
            this.dgvProductDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDetails_RowEnter);
            this.dgvProductDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvProductDetails_KeyPress);
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(430, 333);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(137, 32);
            this.btnProcess.TabIndex = 20;
            this.btnProcess.Text = "Upload Data";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // txtConsignor
            // 
            this.txtConsignor.BackColor = System.Drawing.Color.Linen;
            this.txtConsignor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConsignor.Enabled = false;
            this.txtConsignor.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsignor.ForeColor = System.Drawing.Color.Black;
            this.txtConsignor.Location = new System.Drawing.Point(116, 104);
            this.txtConsignor.MaxLength = 20;
            this.txtConsignor.Name = "txtConsignor";
            this.txtConsignor.Size = new System.Drawing.Size(452, 23);
            this.txtConsignor.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(25, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "Consignor";
            // 
            // txtConsignee
            // 
            this.txtConsignee.BackColor = System.Drawing.Color.Linen;
            this.txtConsignee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConsignee.Enabled = false;
            this.txtConsignee.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsignee.ForeColor = System.Drawing.Color.Black;
            this.txtConsignee.Location = new System.Drawing.Point(116, 133);
            this.txtConsignee.MaxLength = 20;
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Size = new System.Drawing.Size(452, 23);
            this.txtConsignee.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(25, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 16);
            this.label3.TabIndex = 23;
            this.label3.Text = "Consignee";
            // 
            // lblNotifyMessage
            // 
            this.lblNotifyMessage.AutoSize = true;
            this.lblNotifyMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblNotifyMessage.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotifyMessage.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblNotifyMessage.Location = new System.Drawing.Point(384, 212);
            this.lblNotifyMessage.Name = "lblNotifyMessage";
            this.lblNotifyMessage.Size = new System.Drawing.Size(171, 32);
            this.lblNotifyMessage.TabIndex = 25;
            this.lblNotifyMessage.Text = "DELIVERED";
            // 
            // frmTptGrErack_cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(990, 537);
            this.Controls.Add(this.lblNotifyMessage);
            this.Controls.Add(this.dgvProductDetails);
            this.Controls.Add(this.txtConsignee);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtConsignor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.dtpStatusDate);
            this.Controls.Add(this.lblDespatchDate);
            this.Controls.Add(this.lblDeleveryDoneBy);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.dtpDelevery);
            this.Controls.Add(this.lblDeleveryDateTime);
            this.Controls.Add(this.lblBookedBy);
            this.Controls.Add(this.cbBookedBy);
            this.Controls.Add(this.txtToStation);
            this.Controls.Add(this.dtpBooking);
            this.Controls.Add(this.txtFromStation);
            this.Controls.Add(this.txtBookingNo);
            this.Controls.Add(this.lblBookingDate);
            this.Controls.Add(this.lblFromStation);
            this.Controls.Add(this.lblToStation);
            this.Controls.Add(this.lblBookingNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTptGrErack_cs";
            this.Text = "G. R. TRACK STATUS";
            this.Load += new System.EventHandler(this.frmTptGrErack_cs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
