/*
 * Lets the user choose which columns the booking register shows, in what order, and which field it
 * sorts by, then stores that choice for the current company in mCtrlTrans. RefreshForm picks one
 * of two fixed field lists depending on whether GeneralClass.CompSubType is "Logistics". It then
 * reloads the saved column string and turns stored column expressions back into display names. The
 * buttons and double-click handlers move names between the two list boxes. SAVE checks rights and
 * that BookingNo is first, then writes the names as they are, or for Logistics passes through
 * AddInQryAndSave, which maps each name to a column expression. The SQL field holds whichever
 * statement was built last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Form that implements ICommon; of its public members only RefreshForm, SAVE and CLOSE have
    /// bodies, while MODIFY, DELETE, LIST, SHOW and PRINT are empty.
    /// </summary>
    public class frmTptBookingReportSetting : Form, ICommon
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Scratch buffer for statement text: RefreshForm, SAVE and AddInQryAndSave each overwrite
        /// it right before handing it to GeneralClass, so no value carries over between calls.
        /// </summary>
        string SQL = string.Empty;
        private ListBox lstAvailableFields;
        /// <summary>
        /// The order of items here is the column order that is saved, and SAVE refuses to save
        /// unless the item at index 0 is exactly "BookingNo".
        /// </summary>
        private ListBox lstSelectedFields;
        private Button btnRemoveAll;
        private Button btnRemove;
        private Button btnCopy;
        private Button btnCopyAll;
        private Label lblSelectFrom;
        private Label lblSelectedFields;
        private Label label1;
        /// <summary>
        /// Sort field for the register; SAVE writes its Text into BookingRegisterSqlOrderBy, with a
        /// "Doc" prefix on the Logistics path only.
        /// </summary>
        private ComboBox cbOrderBy;

        public frmTptBookingReportSetting()
        {
            InitializeComponent();
        }

        private void frmTptBookingReportSetting_Load(object sender, EventArgs e)
        {
            // Places the form near the top-left of its parent area before the lists are filled.
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Rebuilds every list from scratch: clearing first means calling it again never duplicates
        /// items, and the designer's order-by items are replaced here too.
        /// </summary>
        public void RefreshForm()
        {
            cbOrderBy.Items.Clear();
            lstAvailableFields.Items.Clear();
            lstSelectedFields.Items.Clear();
            // Logistics companies get the field names that AddInQryAndSave knows how to map; other
            // companies get a different list whose names are saved verbatim.
            if (GeneralClass.CompSubType == "Logistics")
            {
                fillAvlListDoc();
                cbOrderBy.Items.Add("BookingNo");
                cbOrderBy.Items.Add("BookingDate");
                cbOrderBy.Items.Add("LrNo");

            }
            else
            {
                fillAvlList();
                cbOrderBy.Items.Add("BookingNo");
                cbOrderBy.Items.Add("BookingDate");
                cbOrderBy.Items.Add("LoadingSlipNo");
                cbOrderBy.Items.Add("LRNo");
            }
                // A selection is set before the saved settings are read, so the combo box has a
                // value even when no saved row exists.
                cbOrderBy.SelectedIndex = 0;
                // Single quotes in the company id are doubled so the value stays inside the SQL
                // string literal.
                SQL = "  Select BookingRegisterSql from mCtrlTrans Where CompId='" + Convert.ToString(GeneralClass.CompID).Replace("'", "''") + "' ";
                DataTable dtSel = GeneralClass.SelectionQuery(SQL);
                // When the company has no mCtrlTrans row, the selected list stays empty and the
                // user starts from nothing.
                if (dtSel.Rows.Count > 0)
                {
                    // The saved text is split on commas, empty pieces are dropped, and each piece
                    // is trimmed in the loop; for example "BookingNo, Party" becomes "BookingNo"
                    // and "Party".
                    List<string> lstsel = dtSel.Rows[0][0].ToString().Trim().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    for (int i = 0; i < lstsel.Count; i++)
                    {
                        // A "Doc" prefix is removed so the user sees the plain field name. For
                        // example, "DocBookingNo" is shown as "BookingNo". "DocImpExpType" is
                        // what AddInQryAndSave stores for GrType, so it is shown as GrType again.
                        if (lstsel[i].ToString().Trim().Substring(0, 3) == "Doc")
                        {
                            string s = "";
                            s = lstsel[i].ToString().Trim().Substring(3, lstsel[i].ToString().Trim().Length - 3);
                            lstSelectedFields.Items.Add(s == "ImpExpType" ? "GrType" : s);
                        }
                        else if (lstsel[i].ToString().Trim().Length > 10)
                        {
                            if (lstsel[i].ToString().Trim().Substring(0, 9) == "SpVehFlds")
                            {
                                string s = "";
                                // Strips the 9-character prefix, so "SpVehFldsVehicle" is shown as
                                // "Vehicle", matching what AddInQryAndSave writes for vehicle
                                // fields.
                                s = lstsel[i].ToString().Trim().Substring(9, lstsel[i].ToString().Trim().Length - 9);
                                lstSelectedFields.Items.Add(s);

                            }
                            // "Others" is stored as its expression, which is shown as Others again.
                            else
                                lstSelectedFields.Items.Add(lstsel[i].ToString().Trim() == "(DocGrandTotal-DocFreight) as Others" ? "Others" : lstsel[i].ToString().Trim());

                        }
                        else
                            lstSelectedFields.Items.Add(lstsel[i].ToString().Trim());

                    }
                }
                // Resets the sort choice to its first item; the saved BookingRegisterSqlOrderBy
                // value is not read back into the combo box.
                cbOrderBy.SelectedIndex = 0;
        }

        /// <summary>
        /// Saves the selected columns and sort field for the current company after a Yes
        /// confirmation; any exception raised inside, including the rights check, is caught and
        /// shown as a warning.
        /// </summary>
        public void SAVE()
        {
            DialogResult result;
            DataRow dr;
            try
            {
                if (lstSelectedFields.Items.Count > 0)
                {
                    result = MessageBox.Show("Are you sure to SAVE ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Users whose trimmed, upper-cased name is ADMIN skip the rights lookup
                        // entirely.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single() throws when no row, or more than one row, in
                            // dtUsrAuthAssigned has this form's Name, and that exception reaches
                            // the catch below just like a refused OpSave.
                            dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dr["OpSave"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        // An exact, case-sensitive match is needed, so the register always has the
                        // booking number as its first column.
                        if (lstSelectedFields.Items[0].ToString().CompareTo("BookingNo") == 0)
                        {
                            string s = string.Empty;
                            if (GeneralClass.CompSubType != "Logistics")
                            {
                                // Joins the display names with ", "; for example BookingNo, Party
                                // and LRNo give "BookingNo, Party, LRNo", which RefreshForm later
                                // splits back.
                                for (int i = 0; i < lstSelectedFields.Items.Count; i++)
                                {
                                    s = s + lstSelectedFields.Items[i].ToString();
                                    if (i != (lstSelectedFields.Items.Count - 1))
                                        s = s + ", ";
                                }
                                // The sort field is stored exactly as chosen, without the "Doc"
                                // prefix that the Logistics path adds.
                                SQL = " Update mCtrlTrans Set BookingRegisterSql ='" + s.Replace("'", "''") + "' , BookingRegisterSqlOrderBy='" + cbOrderBy.Text.Replace("'", "''") + "'   Where CompId='" + Convert.ToString(GeneralClass.CompID).Replace("'", "''") + "' ";
                                GeneralClass.InsUpDeleCall(SQL);
                            }
                            else
                            {
                                AddInQryAndSave();
                            }
                            MessageBox.Show("Successfully Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show("Booking No Should be on No.1 in List", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                    MessageBox.Show("You have not Selected any Fields", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Turns each selected display name into the column expression stored for Logistics
        /// companies and writes the joined list together with the sort field. For example
        /// BookingNo, Party, Vehicle and GrType give "DocBookingNo, Party, SpVehFldsVehicle,
        /// DocImpExpType".
        /// </summary>
        private void AddInQryAndSave()
        {
            string str = "";
            string s = "";

            for (int i = 0; i < lstSelectedFields.Items.Count; i++)
            {
                // Matching is exact and case-sensitive, and there is no default branch, so a name
                // that matches no case adds nothing to the saved list.
                switch (lstSelectedFields.Items[i].ToString())
                {

                    case "BookingDate":
                        // Inside the loop i is always below Count, so a separator is added before
                        // every piece except the first one that produced text.
                        if (str != "")
                        {
                            if (i != lstSelectedFields.Items.Count)
                                str = str + ", ";
                        }
                        s = "Doc" + lstSelectedFields.Items[i].ToString();
                        // The date is converted with style 106 and rendered with style 103 as
                        // dd/mm/yyyy, which fits in varchar(10), and the result keeps the name
                        // BookingDate.
                        str = str + "  Convert(varchar(10),CONVERT(date," + s + ",106),103) as BookingDate";
                        break;
                    case "LrDate":
                    case "PartyBillDate":
                    case "DeleveryDate":
                        if (str != "")
                        {
                            if (i != lstSelectedFields.Items.Count)
                                str = str + ", ";
                        }
                        s = "Doc" + lstSelectedFields.Items[i].ToString();
                        // The alias keeps the prefix, so "LrDate" becomes an expression on
                        // DocLrDate that is aliased as DocLrDate rather than LrDate.
                        str = str + "  Convert(varchar(10),CONVERT(date," + s + ",106),103) as " + s;
                        break;
                    case "BookingNo":
                    case "Type":
                    case "LrNo":
                    case "Freight":
                    case "GrandTotal":
                    case "Tax":
                    case "AdvParty":
                    case "PartyBillNo":
                    case "PartyBillValue":
                    case "PartyRefNo":
                    case "DeleveryMode":
                    case "PayMode":
                    case "NoOfCase":
                    case "ActualWeight":
                    case "ChargedWeight":
                    case "ArrivalDate":
                    case "UnloadingDate":
                    case "Challan":
                    case "Invoice":
                    case "Delevery":
                    case "ChallanNo":
                    case "DeleveryDoneBy":
                    case "ContainerNo":
                    case "SealNo":

                        if (str != "")
                        {
                            if (i != lstSelectedFields.Items.Count)
                                str = str + ", ";
                        }
                        // Plain booking columns are stored with a "Doc" prefix, which RefreshForm
                        // strips again for display.
                        str = str + "Doc" + lstSelectedFields.Items[i].ToString();
                        break;
                    case "FromStn":
                    case "ToStn":
                    case "ToStn2":
                    case "Party":
                    case "Consignor":
                    case "Consignee":
                    case "Unit":
                    case "InvoiceNo":
                    case "InvoiceDate":
                    case "ConsignorGstNo":
                    case "ConsigneeGstNo":
                    case "PartyGstNo":
                    case "PurInvoiceNo":
                    case "PurInvoiceDate":
                    case "PurGrandTotal":
                        if (str != "")
                        {
                            if (i != lstSelectedFields.Items.Count)
                                str = str + ", ";
                        }
                        // These names are stored with no prefix and are shown back unchanged on
                        // reload.
                        str = str +  lstSelectedFields.Items[i].ToString();
                        break;
                    case "Broker":
                    case "Vehicle":
                    case "VehicleDriverMobile":
                    case "FreightVeh":
                    case "AdvanceVeh":
                    case "AdvanceVehCash":
                    case "FeulPaid":
                    case "DeductionVeh":
                    case "TdsVeh":
                        if (str != "")
                        {
                            if (i != lstSelectedFields.Items.Count)
                                str = str + ", ";
                        }
                        // Vehicle-side fields get the "SpVehFlds" prefix that RefreshForm
                        // recognises and strips.
                        str = str + "SpVehFlds" + lstSelectedFields.Items[i].ToString();
                        break;
                    case "GrType":
                        if (str != "")
                        {
                            if (i != lstSelectedFields.Items.Count)
                                str = str + ", ";
                        }
                        str = str + "DocImpExpType";
                        break;
                    case "Others":
                        if (str != "")
                        {
                            if (i != lstSelectedFields.Items.Count)
                                str = str + ", ";
                        }
                        // Others is computed as the grand total minus freight instead of being
                        // read from a column.
                        str = str + "(DocGrandTotal-DocFreight) as Others";
                        break;
                    case "TdsType":
                        if (str != "")
                        {
                            if (i != lstSelectedFields.Items.Count)
                                str = str + ", ";
                        }
                        str = str + "TdsType";
                        break;
                    case "Category":
                        if (str != "")
                        {
                            if (i != lstSelectedFields.Items.Count)
                                str = str + ", ";
                        }
                        str = str + "Category";
                        break;
                }
            }
            // The sort field is saved with a "Doc" prefix, so choosing BookingNo stores
            // "DocBookingNo".
            SQL = " Update mCtrlTrans Set BookingRegisterSql ='" + str.Replace("'", "''") + "' , BookingRegisterSqlOrderBy='Doc" + cbOrderBy.Text.Replace("'", "''") + "'   Where CompId='" + Convert.ToString(GeneralClass.CompID).Replace("'", "''") + "' ";
            GeneralClass.InsUpDeleCall(SQL);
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
        /// <summary>
        /// Releases designer-created components when disposing, then lets the base form release the
        /// controls.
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
        /// Builds the controls and wires their events; the four order-by items added here are
        /// cleared and replaced by RefreshForm when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTptBookingReportSetting));
            this.lstAvailableFields = new System.Windows.Forms.ListBox();
            this.lstSelectedFields = new System.Windows.Forms.ListBox();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnCopyAll = new System.Windows.Forms.Button();
            this.lblSelectFrom = new System.Windows.Forms.Label();
            this.lblSelectedFields = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbOrderBy = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lstAvailableFields
            // 
            this.lstAvailableFields.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAvailableFields.FormattingEnabled = true;
            this.lstAvailableFields.ItemHeight = 18;
            this.lstAvailableFields.Location = new System.Drawing.Point(12, 43);
            this.lstAvailableFields.Name = "lstAvailableFields";
            this.lstAvailableFields.Size = new System.Drawing.Size(258, 490);
            this.lstAvailableFields.TabIndex = 0;
            this.lstAvailableFields.SelectedIndexChanged += new System.EventHandler(this.lstAvailableFields_SelectedIndexChanged);
            this.lstAvailableFields.DoubleClick += new System.EventHandler(this.lstAvailableFields_DoubleClick);
            // 
            // lstSelectedFields
            // 
            this.lstSelectedFields.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectedFields.FormattingEnabled = true;
            this.lstSelectedFields.ItemHeight = 18;
            this.lstSelectedFields.Location = new System.Drawing.Point(441, 43);
            this.lstSelectedFields.Name = "lstSelectedFields";
            this.lstSelectedFields.Size = new System.Drawing.Size(258, 490);
            this.lstSelectedFields.TabIndex = 1;
            this.lstSelectedFields.SelectedIndexChanged += new System.EventHandler(this.lstSelectedFields_SelectedIndexChanged);
            this.lstSelectedFields.DoubleClick += new System.EventHandler(this.lstSelectedFields_DoubleClick);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnRemoveAll.Font = new System.Drawing.Font("Calibri", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveAll.ForeColor = System.Drawing.Color.White;
            this.btnRemoveAll.Location = new System.Drawing.Point(300, 268);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(119, 40);
            this.btnRemoveAll.TabIndex = 5;
            this.btnRemoveAll.Text = "Remove all";
            this.btnRemoveAll.UseVisualStyleBackColor = false;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnRemove.Enabled = false;
            this.btnRemove.Font = new System.Drawing.Font("Calibri", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(300, 216);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(119, 40);
            this.btnRemove.TabIndex = 8;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnCopy.Enabled = false;
            this.btnCopy.Font = new System.Drawing.Font("Calibri", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.ForeColor = System.Drawing.Color.White;
            this.btnCopy.Location = new System.Drawing.Point(300, 167);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(119, 40);
            this.btnCopy.TabIndex = 7;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnCopyAll
            // 
            this.btnCopyAll.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnCopyAll.Font = new System.Drawing.Font("Calibri", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyAll.ForeColor = System.Drawing.Color.White;
            this.btnCopyAll.Location = new System.Drawing.Point(300, 119);
            this.btnCopyAll.Name = "btnCopyAll";
            this.btnCopyAll.Size = new System.Drawing.Size(119, 40);
            this.btnCopyAll.TabIndex = 6;
            this.btnCopyAll.Text = "Copy all";
            this.btnCopyAll.UseCompatibleTextRendering = true;
            this.btnCopyAll.UseVisualStyleBackColor = false;
            this.btnCopyAll.Click += new System.EventHandler(this.btnCopyAll_Click);
            // 
            // lblSelectFrom
            // 
            this.lblSelectFrom.AutoSize = true;
            this.lblSelectFrom.Font = new System.Drawing.Font("Verdana", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectFrom.Location = new System.Drawing.Point(42, 13);
            this.lblSelectFrom.Name = "lblSelectFrom";
            this.lblSelectFrom.Size = new System.Drawing.Size(196, 23);
            this.lblSelectFrom.TabIndex = 9;
            this.lblSelectFrom.Text = "Select From Here";
            // 
            // lblSelectedFields
            // 
            this.lblSelectedFields.AutoSize = true;
            this.lblSelectedFields.Font = new System.Drawing.Font("Verdana", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedFields.Location = new System.Drawing.Point(489, 13);
            this.lblSelectedFields.Name = "lblSelectedFields";
            this.lblSelectedFields.Size = new System.Drawing.Size(173, 23);
            this.lblSelectedFields.TabIndex = 10;
            this.lblSelectedFields.Text = "Selected Fields";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(315, 434);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 23);
            this.label1.TabIndex = 11;
            this.label1.Text = "Order By";
            // 
            // cbOrderBy
            // 
            this.cbOrderBy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbOrderBy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOrderBy.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOrderBy.FormattingEnabled = true;
            this.cbOrderBy.Items.AddRange(new object[] {
            "BookingNo",
            "BookingDate",
            "LoadingSlipNo",
            "LRNo"});
            this.cbOrderBy.Location = new System.Drawing.Point(305, 464);
            this.cbOrderBy.Name = "cbOrderBy";
            this.cbOrderBy.Size = new System.Drawing.Size(121, 24);
            this.cbOrderBy.TabIndex = 12;
            // 
            // frmTptBookingReportSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(711, 547);
            this.Controls.Add(this.cbOrderBy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSelectedFields);
            this.Controls.Add(this.lblSelectFrom);
            this.Controls.Add(this.btnRemoveAll);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnCopyAll);
            this.Controls.Add(this.lstSelectedFields);
            this.Controls.Add(this.lstAvailableFields);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmTptBookingReportSetting";
            this.Text = "Booking Report Setting";
            this.Load += new System.EventHandler(this.frmTptBookingReportSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Appends every available name not already selected, keeping the current order of the
        /// selected list and adding new names after it.
        /// </summary>
        private void btnCopyAll_Click(object sender, EventArgs e)
        {
            int i = 0;
            while (i < lstAvailableFields.Items.Count)
            {
                if (!lstSelectedFields.Items.Contains(lstAvailableFields.Items[i].ToString()))
                {
                    lstSelectedFields.Items.Add(lstAvailableFields.Items[i].ToString());
                }
                i++;
            }
        }

        /// <summary>
        /// Copies the one highlighted name; a duplicate raises a message instead of a second copy,
        /// and the button is disabled afterwards so the next copy needs a fresh selection.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstSelectedFields.Items.Contains(lstAvailableFields.SelectedItem))
                {
                    throw new Exception("Fields already added");
                }
                else
                {
                    lstSelectedFields.Items.Add(lstAvailableFields.SelectedItem.ToString());
                    btnCopy.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Removes the highlighted entry and disables the button until another entry is selected.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            lstSelectedFields.Items.Remove(lstSelectedFields.SelectedItem);
            btnRemove.Enabled = false;
        }

        /// <summary>
        /// Empties the selection; SAVE then refuses to save until at least one field is added.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            lstSelectedFields.Items.Clear();
        }

        /// <summary>
        /// Field list for companies that are not Logistics; these names are saved as they are,
        /// without mapping to column expressions.
        /// </summary>
        private void fillAvlList()
        {
            lstAvailableFields.Items.Add("BookingNo");
            lstAvailableFields.Items.Add("BookingDate");
            lstAvailableFields.Items.Add("LRNo");
            lstAvailableFields.Items.Add("LRDate");
            lstAvailableFields.Items.Add("FromStn");
            lstAvailableFields.Items.Add("ToStn");
            lstAvailableFields.Items.Add("Party");
            lstAvailableFields.Items.Add("GrossAmount");
            lstAvailableFields.Items.Add("AdvanceRecv");
            lstAvailableFields.Items.Add("AdvanceRecvType");
            lstAvailableFields.Items.Add("MamulPaid");
            lstAvailableFields.Items.Add("LabourTpt");
            lstAvailableFields.Items.Add("UnloadingTpt");
            lstAvailableFields.Items.Add("EntryTaxTpt");
            lstAvailableFields.Items.Add("VasuliTpt");
            lstAvailableFields.Items.Add("TdsTpt");
            lstAvailableFields.Items.Add("RemarksTpt");
            lstAvailableFields.Items.Add("TptGrTotal");
            lstAvailableFields.Items.Add("Vehicle");
            lstAvailableFields.Items.Add("Freight");
            lstAvailableFields.Items.Add("AdvancePaid");
            lstAvailableFields.Items.Add("Commission");
            lstAvailableFields.Items.Add("CommMode");
            lstAvailableFields.Items.Add("MamulRecv");
            lstAvailableFields.Items.Add("LabourVeh");
            lstAvailableFields.Items.Add("UnloadingVeh");
            lstAvailableFields.Items.Add("EntryTaxVeh");
            lstAvailableFields.Items.Add("BehtiCharge");
            lstAvailableFields.Items.Add("RemarksVeh");
            lstAvailableFields.Items.Add("VasuliVeh");
            lstAvailableFields.Items.Add("VasuliMode");
            lstAvailableFields.Items.Add("TdsVeh");
            lstAvailableFields.Items.Add("VehGrTotal");
            lstAvailableFields.Items.Add("ReachDate");
            lstAvailableFields.Items.Add("ReceivingDate");
            lstAvailableFields.Items.Add("DeliveryDate");
            lstAvailableFields.Items.Add("UnloadingDate");
            lstAvailableFields.Items.Add("Particulars");
            lstAvailableFields.Items.Add("NoOfCase");
            lstAvailableFields.Items.Add("Weight");
            lstAvailableFields.Items.Add("Size");
            lstAvailableFields.Items.Add("BillingOn");
            lstAvailableFields.Items.Add("PayMode");
            lstAvailableFields.Items.Add("BillNo");
            lstAvailableFields.Items.Add("BillDate");          
            lstAvailableFields.Items.Add("ExtraDaysTpt");
            lstAvailableFields.Items.Add("ExtraRateTpt");
            lstAvailableFields.Items.Add("ExtraAmtTpt");
            lstAvailableFields.Items.Add("ExtraTypeTpt");
            lstAvailableFields.Items.Add("ShortAmtTpt");
            lstAvailableFields.Items.Add("ExtraDaysVeh");
            lstAvailableFields.Items.Add("ExtraRateVeh");
            lstAvailableFields.Items.Add("ExtraAmtVeh");
            lstAvailableFields.Items.Add("ExtraTypeVeh");
            lstAvailableFields.Items.Add("ShortAmtVeh");
            lstAvailableFields.Items.Add("LhcNo");
            lstAvailableFields.Items.Add("LoadingSlipNo");
            lstAvailableFields.Items.Add("OwnerName");
            lstAvailableFields.Items.Add("DriverName");
            lstAvailableFields.Items.Add("Mobile2");
            lstAvailableFields.Items.Add("Unit");
            lstAvailableFields.Items.Add("ConName");
            lstAvailableFields.Items.Add("Consignor");
        }
        /// <summary>
        /// Field list for Logistics companies; each name here has a matching case in
        /// AddInQryAndSave.
        /// </summary>
        private void fillAvlListDoc()
        {
            lstAvailableFields.Items.Add("BookingNo");
            lstAvailableFields.Items.Add("BookingDate");
            lstAvailableFields.Items.Add("Type");
            lstAvailableFields.Items.Add("LrNo");
            lstAvailableFields.Items.Add("LrDate");
            lstAvailableFields.Items.Add("FromStn");
            lstAvailableFields.Items.Add("ToStn");
            lstAvailableFields.Items.Add("Party");
            lstAvailableFields.Items.Add("Consignor");
            lstAvailableFields.Items.Add("Consignee");
            lstAvailableFields.Items.Add("Freight");
            lstAvailableFields.Items.Add("Others");
            lstAvailableFields.Items.Add("GrandTotal");
            lstAvailableFields.Items.Add("Tax");
            lstAvailableFields.Items.Add("AdvParty");
            lstAvailableFields.Items.Add("PartyBillNo");
            lstAvailableFields.Items.Add("PartyBillDate");
            lstAvailableFields.Items.Add("PartyBillValue");
            lstAvailableFields.Items.Add("PartyRefNo");
            lstAvailableFields.Items.Add("DeleveryMode");
            lstAvailableFields.Items.Add("PayMode");
            lstAvailableFields.Items.Add("Category");
            lstAvailableFields.Items.Add("NoOfCase");
            lstAvailableFields.Items.Add("ActualWeight");
            lstAvailableFields.Items.Add("ChargedWeight");
            lstAvailableFields.Items.Add("Unit");
            lstAvailableFields.Items.Add("DeleveryDate");
            lstAvailableFields.Items.Add("ArrivalDate");
            lstAvailableFields.Items.Add("UnloadingDate");
            lstAvailableFields.Items.Add("Challan");
            lstAvailableFields.Items.Add("Invoice");
            lstAvailableFields.Items.Add("Delevery");
            lstAvailableFields.Items.Add("ChallanNo");
            lstAvailableFields.Items.Add("DeleveryDoneBy");
            lstAvailableFields.Items.Add("Broker");
            lstAvailableFields.Items.Add("Vehicle");
            lstAvailableFields.Items.Add("VehicleDriverMobile");
            lstAvailableFields.Items.Add("FreightVeh");
            lstAvailableFields.Items.Add("AdvanceVeh");
            lstAvailableFields.Items.Add("AdvanceVehCash");
            lstAvailableFields.Items.Add("FeulPaid");
            lstAvailableFields.Items.Add("DeductionVeh");
            lstAvailableFields.Items.Add("TdsVeh");
            lstAvailableFields.Items.Add("TdsType");
            lstAvailableFields.Items.Add("InvoiceNo");
            lstAvailableFields.Items.Add("InvoiceDate");
            lstAvailableFields.Items.Add("GrType");
            lstAvailableFields.Items.Add("ContainerNo");
            lstAvailableFields.Items.Add("SealNo");
            lstAvailableFields.Items.Add("ToStn2");
            lstAvailableFields.Items.Add("ConsignorGstNo");
            lstAvailableFields.Items.Add("ConsigneeGstNo");
            lstAvailableFields.Items.Add("PartyGstNo");
            // The three purchase-invoice fields are offered only when
            // GeneralClass.TptPurchaseBillsFromBrokersReqrd is set.
            if (GeneralClass.TptPurchaseBillsFromBrokersReqrd)
            {
                lstAvailableFields.Items.Add("PurInvoiceNo");
                lstAvailableFields.Items.Add("PurInvoiceDate");
                lstAvailableFields.Items.Add("PurGrandTotal");
            }
        }

        /// <summary>
        /// Enables Copy only when a non-empty name is highlighted.
        /// </summary>
        private void lstAvailableFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When the selection is cleared, SelectedItem is null and ToString throws; the
                // empty catch then leaves the button as it was.
                if (lstAvailableFields.SelectedItem.ToString().Length > 0)
                    btnCopy.Enabled = true;
                else
                    btnCopy.Enabled = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Enables Remove only when a non-empty entry is highlighted, with the same null handling
        /// as the available list.
        /// </summary>
        private void lstSelectedFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstSelectedFields.SelectedItem.ToString().Length > 0)
                    btnRemove.Enabled = true;
                else
                    btnRemove.Enabled = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Double-clicking adds the highlighted name; for a duplicate, the exception is caught and
        /// ignored, so nothing happens and no message is shown.
        /// </summary>
        private void lstAvailableFields_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstSelectedFields.Items.Contains(lstAvailableFields.SelectedItem))
                    throw new Exception("This Fields Already Selected");
                else
                    lstSelectedFields.Items.Add(lstAvailableFields.SelectedItem);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Double-clicking removes the highlighted entry; the index check skips the case where
        /// nothing is selected and SelectedIndex is -1.
        /// </summary>
        private void lstSelectedFields_DoubleClick(object sender, EventArgs e)
        {
            if (lstSelectedFields.SelectedIndex >= 0)
            {
                lstSelectedFields.Items.RemoveAt(lstSelectedFields.SelectedIndex);
            }
        }

    }
}
