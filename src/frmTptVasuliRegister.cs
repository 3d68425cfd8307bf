/*
 * A report form that lists Vasuli amounts over a date range chosen by the user, with a totals row
 * at the foot of the grid. On load, RefreshForm sets the range to the financial year start through
 * today, capped at the year end. Pressing Enter in the From picker moves focus to the To picker,
 * and Enter there calls SHOW. SHOW checks the user's rights, rebuilds the columns through
 * GridSetting, then fills rows from ProcessDataDocket or ProcessDataTpt according to
 * GeneralClass.CompSubType. GridSetting and the chosen fill method must agree on the column
 * layout, because both address cells by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public class frmTptVasuliRegister : Form, ICommon
    {
        private DateTimePicker dtpBillsTo;
        private DateTimePicker dtpBillsFrom;
        private Label lblBillsTo;
        private Label lblBillsFrom;
        private DataGridView dgvDetail;
        private IContainer components = null;

        /// <summary>
        /// Holds the text of the most recent query; each ProcessData method overwrites it before
        /// every SelectionQuery call, so it carries no state between runs.
        /// </summary>
        private string SQL = String.Empty;


        public frmTptVasuliRegister()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, blocks adding and deleting rows, selects full rows and is
        /// anchored on all four sides so it resizes with the form; no columns exist until
        /// GridSetting runs. The From picker's design-time value is replaced by RefreshForm on
        /// load.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTptVasuliRegister));
            dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            lblBillsTo = new System.Windows.Forms.Label();
            lblBillsFrom = new System.Windows.Forms.Label();
            dgvDetail = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)dgvDetail).BeginInit();
            this.SuspendLayout();
            // 
            // dtpBillsTo
            // 
            dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpBillsTo.Location = new System.Drawing.Point(534, 1);
            dtpBillsTo.Name = "dtpBillsTo";
            dtpBillsTo.Size = new System.Drawing.Size(100, 23);
            dtpBillsTo.TabIndex = 3;
            dtpBillsTo.KeyDown += new System.Windows.Forms.KeyEventHandler(dtpBillsTo_KeyDown);
            // 
            // dtpBillsFrom
            // 
            dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpBillsFrom.Location = new System.Drawing.Point(356, 0);
            dtpBillsFrom.Name = "dtpBillsFrom";
            dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
            dtpBillsFrom.TabIndex = 1;
            dtpBillsFrom.Value = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            dtpBillsFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(dtpBillsFrom_KeyDown);
            // 
            // lblBillsTo
            // 
            lblBillsTo.AutoSize = true;
            lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBillsTo.ForeColor = System.Drawing.Color.Black;
            lblBillsTo.Location = new System.Drawing.Point(471, 5);
            lblBillsTo.Name = "lblBillsTo";
            lblBillsTo.Size = new System.Drawing.Size(55, 14);
            lblBillsTo.TabIndex = 2;
            lblBillsTo.Text = "To Date";
            // 
            // lblBillsFrom
            // 
            lblBillsFrom.AutoSize = true;
            lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBillsFrom.ForeColor = System.Drawing.Color.Black;
            lblBillsFrom.Location = new System.Drawing.Point(267, 3);
            lblBillsFrom.Name = "lblBillsFrom";
            lblBillsFrom.Size = new System.Drawing.Size(72, 14);
            lblBillsFrom.TabIndex = 0;
            lblBillsFrom.Text = "From Date";
            // 
            // dgvDetail
            // 
            dgvDetail.AllowUserToAddRows = false;
            dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvDetail.ColumnHeadersHeight = 25;
            dgvDetail.Location = new System.Drawing.Point(1, 26);
            dgvDetail.Name = "dgvDetail";
            dgvDetail.ReadOnly = true;
            dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvDetail.Size = new System.Drawing.Size(1080, 510);
            dgvDetail.TabIndex = 4;
            // 
            // frmTptVasuliRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1081, 537);
            this.Controls.Add(dtpBillsTo);
            this.Controls.Add(dtpBillsFrom);
            this.Controls.Add(lblBillsTo);
            this.Controls.Add(lblBillsFrom);
            this.Controls.Add(dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTptVasuliRegister";
            this.Text = "VASULI REGISTER";
            this.Load += new System.EventHandler(frmTptVasuliRegister_Load);
            ((System.ComponentModel.ISupportInitialize)dgvDetail).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Puts the form at a fixed screen offset, then resets the date range; the grid has no
        /// columns yet at this point.
        /// </summary>
        private void frmTptVasuliRegister_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }
        /// <summary>
        /// Clears only the rows and keeps any columns from an earlier SHOW. The To date is today
        /// unless today falls after GeneralClass.FinyrEnd, in which case it becomes FinyrEnd, so
        /// the range never runs past the financial year.
        /// </summary>
        public void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now < GeneralClass.FinyrEnd) dtpBillsTo.Value = DateTime.Now; else dtpBillsTo.Value = GeneralClass.FinyrEnd;
        }
        public void SAVE()
        { }
        public void MODIFY()
        { }
        public void DELETE()
        { }
        public void CLOSE()
        {
            this.Close();
        }
        public void LIST()
        { }

        /// <summary>
        /// The Logistics layout has ten columns, with Broker at index 4, so Freight and Vasuli sit
        /// at 8 and 9. The other layout has nine columns, with Freight and Vasuli at 7 and 8. The
        /// shared widths at the end cover indexes 0 to 4 in both layouts, so index 4 gets 200
        /// whether it is Broker or Party. SHOW clears the columns first, so each run gets exactly
        /// one set.
        /// </summary>
        private void GridSetting()
        {
            if (GeneralClass.CompSubType == "Logistics")
            {
                dgvDetail.Columns.Add("Sr", "Sr.");
                dgvDetail.Columns.Add("Ls", "Challan No.");
                dgvDetail.Columns.Add("BkDate", "Challan Date");
                dgvDetail.Columns.Add("GrNo", "GR No");
                dgvDetail.Columns.Add("Broker", "Broker");
                dgvDetail.Columns.Add("Party", "Party");
                dgvDetail.Columns.Add("Veh", "Vehicle No.");
                dgvDetail.Columns.Add("Tost", "Destination");
                dgvDetail.Columns.Add("Frg", "Freight");
                dgvDetail.Columns.Add("Fre", "Vasuli");

                dgvDetail.Columns[5].Width = 125;
                dgvDetail.Columns[6].Width = 125;
                dgvDetail.Columns[7].Width = 150;
                dgvDetail.Columns[8].Width = 125;
                dgvDetail.Columns[9].Width = 110;


                dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                dgvDetail.Columns.Add("Sr", "Sr.");
                dgvDetail.Columns.Add("Ls", "Booking No.");
                dgvDetail.Columns.Add("BkDate", "Booking Date");
                dgvDetail.Columns.Add("GrNo", "GR No");
                dgvDetail.Columns.Add("Party", "Party");
                dgvDetail.Columns.Add("Veh", "Vehicle No.");
                dgvDetail.Columns.Add("Tost", "Destination");
                dgvDetail.Columns.Add("Frg", "Freight");
                dgvDetail.Columns.Add("Fre", "Vasuli");

                dgvDetail.Columns[5].Width = 125;
                dgvDetail.Columns[6].Width = 150;
                dgvDetail.Columns[7].Width = 125;
                dgvDetail.Columns[8].Width = 110;

                dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            dgvDetail.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[0].Width = 50;
            dgvDetail.Columns[1].Width = 90;
            dgvDetail.Columns[2].Width = 100;
            dgvDetail.Columns[3].Width = 100;
            dgvDetail.Columns[4].Width = 200;
        }
        public void SHOW()
        {
            try
            {
                // The user name is trimmed and compared without regard to case, so any spelling of
                // ADMIN skips the rights check.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr = null;
                    try
                    {
                        // Single throws when no row, or more than one row, has this form's Name.
                        // The local catch shows one message and leaves dr null, so the else branch
                        // then throws again and the outer catch shows a second warning.
                        dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception ex) { MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop); }

                    if (dr != null)
                    {
                        if (!Convert.ToBoolean(dr["OpShow"]))
                            throw new Exception("You Are Not Authorised To Use This Option");
                    }
                    else
                        throw new Exception("Please Set User Rights");
                }

                // Rows go before columns, and the columns are rebuilt each time, so switching
                // between layouts never leaves stale cells behind.
                dgvDetail.Rows.Clear();
                dgvDetail.Columns.Clear();
                GridSetting();
                
                if (GeneralClass.CompSubType == "Logistics")
                    ProcessDataDocket();
                else
                    ProcessDataTpt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Runs three queries. dt maps docket LR numbers to party names for bookings dated in
        /// range. dtDoc lists each challan's GR numbers for challans in range. dtTptChal lists only
        /// challans with tSchVasuli above zero. Both dates are sent as yyyy-MM-dd strings, so the
        /// time of day is dropped and BETWEEN includes both end days.
        /// </summary>
        private void ProcessDataDocket()
        {
            DataTable dt, dtDoc;
            SQL = " Select DocLrNo, Party from tptBookingDocket Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                  " Where tptBookingDocket.CompId='" + GeneralClass.CompID + "' and DocBookingDate between '" +
                  dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' ";
            dt = GeneralClass.SelectionQuery(SQL);

            SQL = " Select tptDocChallanDetails.tSchChallanNo as ChallanNo, tSchLrNo as GrNo from tptDocChallanDetails " +
                  " Join tptDocChallan on  tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo" +
                  " Where tptDocChallan.CompId='" + GeneralClass.CompID + "' and  tSchChallanDate between '" +
                  dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                  " Order by tptDocChallanDetails.tSchChallanNo ";
            dtDoc = GeneralClass.SelectionQuery(SQL);

            SQL = " Select tSchChallanNo, tSchChallanDate, Brokers.Party as Broker, Vehicle.Party as Vehicle, District as Destination, tSchFreightVeh, tSchVasuli " +
                  " from tptDocChallan Join mLedger as Brokers on tptDocChallan.tSchBrokCode=Brokers.LdgCode " +
                  " Join mLedger as Vehicle on  tptDocChallan.tSchVehCode=Vehicle.LdgCode " +
                  " left Join mDistrict on tptDocChallan.tSchToStn=mDistrict.DstCode " +
                  " Where tSchVasuli > 0 and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                  " and tptDocChallan.CompId='" + GeneralClass.CompID + "' " +
                  " Order by tSchChallanDate ";
            DataTable dtTptChal = GeneralClass.SelectionQuery(SQL);

            for (int i = 0; i < dtTptChal.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgvDetail.Rows[i].Cells[1].Value = dtTptChal.Rows[i][0].ToString();
                dgvDetail.Rows[i].Cells[2].Value = Convert.ToDateTime(dtTptChal.Rows[i][1]).ToString("dd/MM/yyyy");
                // Collects every GR number on this challan; for GR 101 and 102 the cell reads
                // "101,102," with a trailing comma.
                List<string> lst = dtDoc.AsEnumerable().Where(r => r["ChallanNo"].ToString() == dtTptChal.Rows[i][0].ToString()).Select(r => r["GrNo"].ToString()).ToList();
                
                string GR;
                GR = "";
                for (int j = 0; j < lst.Count; j++)
                    GR = GR + lst[j].ToString() + ",";

                dgvDetail.Rows[i].Cells[3].Value = GR;
                dgvDetail.Rows[i].Cells[4].Value = dtTptChal.Rows[i][2].ToString();
                
                // The party comes from the first GR number only. dt is filtered by booking date,
                // so a docket booked before the From date yields null and leaves the Party cell
                // empty.
                GR = dtDoc.AsEnumerable().Where(r => r["ChallanNo"].ToString() == dtTptChal.Rows[i][0].ToString()).Select(r => r["GrNo"].ToString()).FirstOrDefault();
                dgvDetail.Rows[i].Cells[5].Value = dt.AsEnumerable().Where(d => d["DocLrNo"].ToString() == GR).Select(d => d["Party"].ToString()).FirstOrDefault(); 
                dgvDetail.Rows[i].Cells[6].Value = dtTptChal.Rows[i][3].ToString();
                dgvDetail.Rows[i].Cells[7].Value = dtTptChal.Rows[i][4].ToString();
                dgvDetail.Rows[i].Cells[8].Value = dtTptChal.Rows[i][5].ToString();
                dgvDetail.Rows[i].Cells[9].Value = dtTptChal.Rows[i][6].ToString();
            }
            double freightTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[8].Value));
            double vasuliTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[9].Value));

            // The totals row lands at index dtTptChal.Rows.Count, just after the last data row;
            // with no challans it becomes row 0 and shows 0.
            dgvDetail.Rows.Add();
            dgvDetail.Rows[dtTptChal.Rows.Count].Cells[8].Value = Math.Round(freightTotal, 2).ToString();
            dgvDetail.Rows[dtTptChal.Rows.Count].Cells[9].Value = Math.Round(vasuliTotal, 2).ToString();

            dgvDetail.Rows[dtTptChal.Rows.Count].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[dtTptChal.Rows.Count].DefaultCellStyle.ForeColor = Color.White;
            // Freezing column 3 also freezes every column to its left, so Sr through GR No stay
            // visible during horizontal scrolling.
            dgvDetail.Columns[3].Frozen = true;
        }

        /// <summary>
        /// Reads from one view, adding a FnYrCode filter and keeping only bookings with VasuliVeh
        /// above zero. Query columns map one-to-one onto grid indexes 1 to 8 after the serial
        /// number.
        /// </summary>
        private void ProcessDataTpt()
        {
            SQL = " Select BookingNo, BookingDate, LRNo, Party, Vehicle, ToStn, Freight, VasuliVeh from V_TptBooking " +
                  " Where CompId='" + GeneralClass.CompID + "' " +
                  " and BookingDate between '" +
                  dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and " +
                  " FnYrCode='" + GeneralClass.FnYrCode + "' and VasuliVeh > 0 " +
                  "  Order By BookingDate ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            // i is declared outside the loop because after the loop it equals dt.Rows.Count, which
            // is the index of the totals row added below.
            int i = 0;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgvDetail.Rows[i].Cells[1].Value = dt.Rows[i][0].ToString();
                dgvDetail.Rows[i].Cells[2].Value = Convert.ToDateTime(dt.Rows[i][1]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[i].Cells[3].Value = dt.Rows[i][2].ToString();
                dgvDetail.Rows[i].Cells[4].Value = dt.Rows[i][3].ToString();
                dgvDetail.Rows[i].Cells[5].Value = dt.Rows[i][4].ToString();
                dgvDetail.Rows[i].Cells[6].Value = dt.Rows[i][5].ToString();
                dgvDetail.Rows[i].Cells[7].Value = dt.Rows[i][6].ToString();
                dgvDetail.Rows[i].Cells[8].Value = dt.Rows[i][7].ToString();
            }
            // Freight and Vasuli sit at 7 and 8 here, one lower than in the Logistics layout,
            // because this layout has no Broker column.
            double freightTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[7].Value));
            double vasuliTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[8].Value));

            dgvDetail.Rows.Add();
            dgvDetail.Rows[i].Cells[7].Value = Math.Round(freightTotal, 2).ToString();
            dgvDetail.Rows[i].Cells[8].Value = Math.Round(vasuliTotal, 2).ToString();

            dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
            dgvDetail.Columns[3].Frozen = true;
        }
        public void PRINT()
        { }

        private void dtpBillsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData equals Keys.Enter only when no modifier key is held, so Shift+Enter does not
            // move focus.
            if (e.KeyData == Keys.Enter) dtpBillsTo.Focus();
        }
        private void dtpBillsTo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here runs the full rights check and reload, the same as calling SHOW from
            // outside.
            if (e.KeyData == Keys.Enter) SHOW();
        }
    }
}
