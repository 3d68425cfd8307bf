/*
 * Fills the ledger form's lookup lists from the database and loads one saved ledger into the
 * form's controls. Each fill method runs a query through SelectionQuery on the shared GeneralClass
 * connection, keeps the result in a DataTable field and shows one column in a combo box, so a
 * chosen name can later be matched back to its code. Country, state, district and place form a
 * chain: leaving each box reloads the next one from the code of the chosen item, and the state
 * also seeds the start of the GST number. fillPartyDetailforModify copies a V_Led row into the
 * controls by column position, then reads the opening balance, HSN and two stored images from
 * other tables.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmLedger : Form, ICommon
    {
        #region Data Members
        private System.ComponentModel.IContainer components = null;
        string LogoPath = String.Empty;
        string WaterMarkPath = String.Empty;
        byte[][] arr = new byte[5][];
        byte[][] arrWaterMark = new byte[15][];
        string imagepath = "";
        /// <summary>
        /// Both image paths name the same file in the startup folder; each stored image is written
        /// there and read back in turn, so the second load overwrites the first file only after the
        /// first bitmap has been copied into memory.
        /// </summary>
        string savedImageName = Application.StartupPath + "\\ImageFromDb.jpg";
        string imagepathWaterMark = "";
        string savedImageNameWaterMark = Application.StartupPath + "\\ImageFromDb.jpg";
        bool StatusCheck = false;

        /// <summary>
        /// These code strings hold the keys looked up from the names chosen in the cascading boxes;
        /// fillState sets CntCode, fillDistrict sets SttCode and fillPlace sets DstCode, and each
        /// next query filters on the code set by the step before.
        /// </summary>
        string CntCode = "";
        string SttCode = "";
        string DstCode = "";
        string PlcCode = "";
        string SQL = String.Empty;
        string MRcode = "";
        string RouteCode = "";
        /// <summary>
        /// The query results below are kept so that the text shown in a combo box can be matched
        /// back to its row and code; the lists are built in the same order as the rows.
        /// </summary>
        DataTable dtParties = new DataTable();
        DataTable dtHsn = null;
        DataTable dtAcGroup = null;
        string searchvalue = "";
        string AreaCode = "";
        string CodeACG = "";
        string CodeTpt = "";
        string CodeBnk = "";
        string HsnCode = "";
        DataTable dtCountry = null;
        DataTable dtState = null;
        DataTable dtDistt = null;
        DataTable dtPlace = null;
        DataTable dtTransporter = null;
        DataTable dtMR = null;
        DataTable dtRoute = null;
        DataTable dtArea = null;
        DataTable dtBank = null;
        #endregion

        public frmLedger()
        {
            InitializeComponent();
        }

        // Function Key Overrides
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Each shortcut runs the matching form action and returns true, which marks the key as
            // handled so the focused control never receives it; any other key goes to the base
            // handler.
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmLedgerMaster_Load(object sender, EventArgs e)
        {
            //Display location at 65 points from left and 3 points from top.
            this.Left = 65;
            this.Top = 3;

            // Settings and the form reset run before the group list is loaded, so fillAcGroup's
            // new data source is the last thing to change the group box before its default text is
            // set.
            SettingsAtLoad();

            RefreshForm();
            fillAcGroup();
            // This text is set after fillAcGroup rebinds the list, because rebinding a data source
            // selects the first item and would replace any text set earlier.
            cbUnderGrp.Text = "SUNDRY DEBTORS";
        }

        /// <summary>Runs SQL1 on the shared connection; values fill its ? placeholders in order.</summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            // OleDb binds parameters by position, not by name, so every ? placeholder in SQL1
            // takes the value at the same index in values; a count or order mismatch shifts every
            // later value.
            OleDbCommand command1 = new OleDbCommand(SQL1) { Connection = GeneralClass.con, CommandType = CommandType.Text };
            foreach (object value in values)
                command1.Parameters.AddWithValue("?", value);
            command1.ExecuteNonQuery();
        }

        #region All Fill Function
        private void fillDtParties()
        {
            // The setting is compared as the string False: in that case parties of every company
            // are listed, otherwise only rows whose CompId equals the current company.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, Place, LdgCode from V_ParMas Order by Party ";
            else
                SQL = " Select Party, Place, LdgCode from V_ParMas Where CompId='" + GeneralClass.CompID + "' Order by Party ";

            dtParties = SelectionQuery(SQL);
            // Each item reads Party - Place, so a party name that occurs in two places still gives
            // two distinct entries; the list index matches the row index in dtParties.
            var myList = dtParties.AsEnumerable().Select(r => r["Party"].ToString() + " - " + r["Place"].ToString()).ToList();
            cbParty.DataSource = null;
            cbParty.DataSource = myList;
            // Setting a data source selects the first item, so the text is cleared afterwards to
            // leave the party box empty until the user types or picks.
            cbParty.Text = null;
        }

        private void fillPartyDetailforModify(string LdgCode)
        {
            // Quotes in the code are doubled so the value stays one SQL string literal; the method
            // then reads Rows[0] and needs at least one matching row.
            SQL = "Select * from V_Led where LdgCode='" + LdgCode.Replace("'", "''") + "' ";
            DataTable dt = SelectionQuery(SQL);
            // Most fields are read by ordinal position, so the column order of V_Led must match
            // these indexes exactly; inserting a column in the view shifts every later field.
            txtCode.Text = dt.Rows[0][0].ToString();
            cbParty.Text = dt.Rows[0][1].ToString();
            txtPrintAs.Text = dt.Rows[0][2].ToString();
            cbUnderGrp.Text = dt.Rows[0][3].ToString();
            txtAddress.Text = dt.Rows[0][4].ToString();
            cbCountry.Text = dt.Rows[0][5].ToString();
            cbState.Text = dt.Rows[0][6].ToString();
            cbPin.Text = dt.Rows[0][7].ToString();
            cbDist.Text = dt.Rows[0][8].ToString();
            cbPlace.Text = dt.Rows[0][9].ToString();
            txtPhone.Text = dt.Rows[0][10].ToString();
            txtFax.Text = dt.Rows[0][11].ToString();
            txtEmail.Text = dt.Rows[0][12].ToString();
            txtWeb.Text = dt.Rows[0][13].ToString();
            txtConPerson.Text = dt.Rows[0][14].ToString();
            txtMobile.Text = dt.Rows[0][15].ToString();
            txtDesig.Text = dt.Rows[0][16].ToString();
            txtConEmail.Text = dt.Rows[0][17].ToString();
            txtConPerson2.Text = dt.Rows[0][18].ToString();
            txtMobile2.Text = dt.Rows[0][19].ToString();
            txtTin.Text = dt.Rows[0][20].ToString();
            txtCst.Text = dt.Rows[0][21].ToString();
            txtPan.Text = dt.Rows[0][22].ToString();
            txtSerTaxNo.Text = dt.Rows[0][23].ToString();
            txtDLNo.Text = dt.Rows[0][24].ToString();
            txtCrLimit.Text = dt.Rows[0][25].ToString();
            txtCrDays.Text = dt.Rows[0][26].ToString();
            cbFollowUp.Text = dt.Rows[0][27].ToString();
            cbBalanceType.Text = dt.Rows[0][28].ToString();
            cbSalesRate.Text = dt.Rows[0][29].ToString();
            cbTransport.Text = dt.Rows[0][30].ToString();
            cbCategory.Text = dt.Rows[0][31].ToString();
            cbBank.Text = dt.Rows[0][32].ToString();
            txtBranch.Text = dt.Rows[0][33].ToString();
            txtBankAdd.Text = dt.Rows[0][34].ToString();
            txtIFSCECode.Text = dt.Rows[0][35].ToString();
            txtDName.Text = dt.Rows[0][36].ToString();
            txtDAdd.Text = dt.Rows[0][37].ToString();
            txtDAdd2.Text = dt.Rows[0][38].ToString();
            txtDPhone.Text = dt.Rows[0][39].ToString();
            cbMR.Text = dt.Rows[0][40].ToString();
            cbRoute.Text = dt.Rows[0][41].ToString();
            cbArea.Text = dt.Rows[0][42].ToString();
            txtAddress2.Text = dt.Rows[0][43].ToString();
            txtAddress3.Text = dt.Rows[0][44].ToString();
            cbTptType.Text = dt.Rows[0][45].ToString().Trim();
            txtDLNo2.Text = dt.Rows[0][46].ToString();
            txtCrDaysForInt.Text = dt.Rows[0][47].ToString();
            txtIntPer.Text = dt.Rows[0][48].ToString();
            txtAcNo.Text = dt.Rows[0][49].ToString();
            // The opening balance comes from mOpLedger rather than V_Led, looked up with the code
            // just placed in txtCode; an empty result is shown as 0.00.
            txtOpenAmt.Text = GeneralClass.FindCode("Select Opening from mOpLedger Where LdgCode='" + txtCode.Text.Replace("'", "''") + "'", "mOpLedger");
            if (txtOpenAmt.Text == "") txtOpenAmt.Text = "0.00";
            cbBalAmtType.Text = GeneralClass.FindCode("Select BalType from mOpLedger Where LdgCode='" + txtCode.Text.Replace("'", "''") + "'", "mOpLedger");
            txtEngineNo.Text = dt.Rows[0][50].ToString();
            txtChasisNo.Text = dt.Rows[0][51].ToString();
            txtPanNo.Text = dt.Rows[0][52].ToString();
            txtInsuranceNo.Text = dt.Rows[0][53].ToString();
            txtInsuranceCompany.Text = dt.Rows[0][54].ToString();
            // Every date picker follows one pattern: check it, load the stored value, and uncheck
            // it when the value is 1900-01-01, which this form treats as no date entered.
            dtpInsuValidUpto.Checked = true;
            dtpInsuValidUpto.Value = Convert.ToDateTime(dt.Rows[0][55]);
            if (Convert.ToDateTime(dt.Rows[0][55]) == Convert.ToDateTime("1900-01-01"))
                dtpInsuValidUpto.Checked = false;
            txtBillDiscPer.Text = dt.Rows[0][56].ToString();
            EventArgs ea = new EventArgs();
            // The Leave handlers are called directly so whatever they do on leaving those boxes
            // also runs for values loaded from the database; a fresh EventArgs stands in for the
            // missing event.
            txtBillDiscPer_Leave(this, ea);
            txtCreditBills.Text = dt.Rows[0][57].ToString();
            txtCreditBills_Leave(this, ea);
            txtPPDBillPer.Text = dt.Rows[0][58].ToString();
            txtPPDQtrPer.Text = dt.Rows[0][59].ToString();
            txtQtdBillPer.Text = dt.Rows[0][60].ToString();
            txtQTDQtrPer.Text = dt.Rows[0][61].ToString();
            txtCODBillDays.Text = dt.Rows[0][62].ToString();
            txtCODQtrPer.Text = dt.Rows[0][63].ToString();

            cbCalculationType.Text = dt.Rows[0][71].ToString();

            txtVehType.Text = dt.Rows[0][73].ToString();
            txtSize.Text = dt.Rows[0][74].ToString();

            txtUnionName.Text = dt.Rows[0][75].ToString();
            txtUnionAddress.Text = dt.Rows[0][76].ToString();
            txtUnionAddress2.Text = dt.Rows[0][77].ToString();
            txtChairPersonName.Text = dt.Rows[0][78].ToString();
            txtChairPersonMobile.Text = dt.Rows[0][79].ToString();
            txtExecutiveName.Text = dt.Rows[0][80].ToString();
            txtExecutiveMobile.Text = dt.Rows[0][81].ToString();
            txtUnionOffPhone.Text = dt.Rows[0][82].ToString();
            txtUnionRegNo.Text = dt.Rows[0][83].ToString();
            txtBehtiWebsiteLink.Text = dt.Rows[0][84].ToString();
            txtBehtiId.Text = dt.Rows[0][85].ToString();
            txtBehtiPassword.Text = dt.Rows[0][86].ToString();
            txtDriverLicenseNo.Text = dt.Rows[0][87].ToString();

            dtpTinDate.Checked = true;
            dtpTinDate.Value = Convert.ToDateTime(dt.Rows[0][88]);
            if (Convert.ToDateTime(dt.Rows[0][88]) == Convert.ToDateTime("1900-01-01"))
                dtpTinDate.Checked = false;

            dtpCstDate.Checked = true;
            dtpCstDate.Value = Convert.ToDateTime(dt.Rows[0][89]);
            if (Convert.ToDateTime(dt.Rows[0][89]) == Convert.ToDateTime("1900-01-01"))
                dtpCstDate.Checked = false;

            dtpDLexpiry.Checked = true;
            dtpDLexpiry.Value = Convert.ToDateTime(dt.Rows[0][90]);
            if (Convert.ToDateTime(dt.Rows[0][90]) == Convert.ToDateTime("1900-01-01"))
                dtpDLexpiry.Checked = false;

            dtpDLexpiry2.Checked = true;
            dtpDLexpiry2.Value = Convert.ToDateTime(dt.Rows[0][91]);
            if (Convert.ToDateTime(dt.Rows[0][91]) == Convert.ToDateTime("1900-01-01"))
                dtpDLexpiry2.Checked = false;

            dtpDrivLivValidUpto.Checked = true;
            dtpDrivLivValidUpto.Value = Convert.ToDateTime(dt.Rows[0][94]);
            if (Convert.ToDateTime(dt.Rows[0][94]) == Convert.ToDateTime("1900-01-01"))
                dtpDrivLivValidUpto.Checked = false;

            dtpVehPerValidUptoDate.Checked = true;
            dtpVehPerValidUptoDate.Value = Convert.ToDateTime(dt.Rows[0][98]);
            if (Convert.ToDateTime(dt.Rows[0][98]) == Convert.ToDateTime("1900-01-01"))
                dtpVehPerValidUptoDate.Checked = false;

            txtTinHeading.Text = dt.Rows[0][92].ToString();
            txtCstHeading.Text = dt.Rows[0][93].ToString();
            txtVehMake.Text = dt.Rows[0][95].ToString();
            txtVehPermitNo.Text = dt.Rows[0][96].ToString();
            txtVehPermitIssuedFrom.Text = dt.Rows[0][97].ToString();
            cbView.Text = dt.Rows[0][99].ToString();
            cbStockIssueRate.Text = dt.Rows[0][100].ToString();

            txtShortName.Text = dt.Rows[0][101].ToString();

            txtGSTNo.Text = dt.Rows[0][102].ToString();
            txtExciseRegNo.Text = dt.Rows[0][103].ToString();

            dtpDOB.Checked = true;
            // From here on some columns are read by name instead of position, so these reads do
            // not depend on the column order of V_Led.
            dtpDOB.Value = Convert.ToDateTime(dt.Rows[0]["LdgDateOfBirth"]);
            if (Convert.ToDateTime(dt.Rows[0]["LdgDateOfBirth"]) == Convert.ToDateTime("1900-01-01"))
                dtpDOB.Checked = false;

            dtpDOM.Checked = true;
            dtpDOM.Value = Convert.ToDateTime(dt.Rows[0]["LdgDateOfMarriage"]);
            if (Convert.ToDateTime(dt.Rows[0]["LdgDateOfMarriage"]) == Convert.ToDateTime("1900-01-01"))
                dtpDOM.Checked = false;

            txtDelvGstNo.Text = dt.Rows[0]["DelvGstNo"].ToString();
            txtDelvState.Text = dt.Rows[0]["DelvState"].ToString();
            cbTypeGST.Text = dt.Rows[0]["LdgGstType"].ToString();
            txtAadharNo.Text = dt.Rows[0]["LdgAadharNo"].ToString();

            //===========Vehicle Permit Valid From Date=======
            dtpVehPerValidFromDate.Checked = true;
            dtpVehPerValidFromDate.Value = Convert.ToDateTime(dt.Rows[0]["VehPerValidFrom"]);
            if (Convert.ToDateTime(dt.Rows[0]["VehPerValidFrom"]) == Convert.ToDateTime("1900-01-01"))
                dtpVehPerValidFromDate.Checked = false;

            txtVehPerValidInStates.Text = dt.Rows[0]["VehPerValidInStates"].ToString();
            txtVehModel.Text = dt.Rows[0]["VehModel"].ToString();

            cbStatus.Text = dt.Rows[0]["LdgStatus"].ToString();
            cbTdsType.Text = dt.Rows[0]["TdsType"].ToString();

            //======Vehicle Fitness Certificate==========
            txtFitnessCertificateNo.Text = dt.Rows[0]["VehFitnessCertNo"].ToString();

            dtpFitnessValidUpto.Checked = true;
            dtpFitnessValidUpto.Value = Convert.ToDateTime(dt.Rows[0]["VehFitnessValidUpto"]);
            if (Convert.ToDateTime(dt.Rows[0]["VehFitnessValidUpto"]) == Convert.ToDateTime("1900-01-01"))
                dtpFitnessValidUpto.Checked = false;

            #region ETC

            try
            {
                // HsnSac is built with the same expression as in fillHsnCodes, so the text matches
                // a list item exactly; for HSN name X at 18 percent it reads X  GST @  18%.
                SQL = @" Select ReverseCharge, mLedger2.HsnCode as HsnCode, HsnName + '  GST @  '+ cast( HsnIGSTper as varchar) + '%' as HsnSac,
                                   LdgPhoto, LdgSignature, LdgSezApplicable
						  from mLedger2 Left Join mHsn on mLedger2.HsnCode=mHsn.HsnCode Where LdgCode='" + LdgCode.Replace("'", "''") + "' ";
                // Any failure in this block, such as no mLedger2 row for the code, is caught by
                // the outer catch and leaves these controls as they were before the call.
                DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                cbReverseCharge.Text = dt1.Rows[0]["ReverseCharge"].ToString();
                cbHsnCodes.Text = dt1.Rows[0]["HsnSac"].ToString();
                // The HSN code is kept in a field as well as shown, so it can be reused without
                // matching the displayed text back to a row.
                HsnCode = dt1.Rows[0]["HsnCode"].ToString();

                // Only the yes button is set; the no button is left to the radio group, and a
                // DBNull value here throws and skips everything after it in this block.
                bool SezApplicable = Convert.ToBoolean(dt1.Rows[0]["LdgSezApplicable"]);
                if (SezApplicable)
                    rbtnYesSEZ.Checked = true;
                else
                    rbtnYesSEZ.Checked = false;

                #region Logo and WaterMark

                ///==============Begin Image Load From Database======
                byte[] imgg;

                // Each image has its own try so a failed logo load does not stop the signature
                // load; the old image is disposed before the cast, so a DBNull column leaves the
                // box empty.
                try
                {
                    if (dt1.Rows[0]["LdgPhoto"].ToString() != null)
                    {
                    Application.DoEvents();
                    if (pcbLogo.Image != null)
                        pcbLogo.Image.Dispose();
                    pcbLogo.Image = null;
                    Application.DoEvents();
                    if (pcbLogo.InitialImage != null)
                        pcbLogo.InitialImage.Dispose();
                    pcbLogo.InitialImage = null;
                    pcbLogo.Update();
                    Application.DoEvents();
                    pcbLogo.Refresh();

                    imgg = new byte[0];
                    // The stored bytes are cast directly to a byte array; a column that holds no
                    // data throws here and the catch below ignores it.
                    imgg = (byte[])dt1.Rows[0]["LdgPhoto"];

                    int k = imgg.Length;

                    //Save the buffer to a file in the startup folder
                    FileStream writerFileStream = new FileStream(savedImageName, FileMode.Create, FileAccess.Write);
                    // The whole buffer is written to the startup file, and the stream is closed
                    // before the Bitmap opens the same path.
                    writerFileStream.Write(imgg, 0, k);

                    writerFileStream.Close();

                    Image img = null;
                    // A Bitmap opened from a file keeps that file locked, so a copy is made and
                    // the file-backed bitmap is disposed, freeing the file for the next write.
                    using (Bitmap tmp = new Bitmap(savedImageName))
                    {
                        img = new Bitmap(tmp);
                    }
                    this.pcbLogo.Image = img;
                }
                }
                catch (Exception) { }

                ///==============Begin 2nd Image Load From Database======
                try
                {
                    // Same steps as the logo, using the second picture box and the signature
                    // column.
                    if (dt1.Rows[0]["LdgSignature"].ToString() != null)
                    {
                    Application.DoEvents();
                    if (pcbWaterMark.Image != null)
                        pcbWaterMark.Image.Dispose();
                    pcbWaterMark.Image = null;
                    Application.DoEvents();
                    if (pcbWaterMark.InitialImage != null)
                        pcbWaterMark.InitialImage.Dispose();
                    pcbWaterMark.InitialImage = null;
                    pcbWaterMark.Update();
                    Application.DoEvents();
                    pcbWaterMark.Refresh();

                    imgg = new byte[0];
                    imgg = (byte[])dt1.Rows[0]["LdgSignature"];

                    int k = imgg.Length;

                    //Save the buffer to a file in the startup folder
                    FileStream writerFileStream = new FileStream(savedImageNameWaterMark, FileMode.Create, FileAccess.Write);
                    // The signature is written over the same startup file the logo used; the logo
                    // was already copied into memory, so it is not affected.
                    writerFileStream.Write(imgg, 0, k);

                    writerFileStream.Close();

                    Image img = null;
                    using (Bitmap tmp = new Bitmap(savedImageNameWaterMark))
                    {
                        img = new Bitmap(tmp);
                    }

                    this.pcbWaterMark.Image = img;
                }
                }
                catch (Exception) { }
                ///==============End Image Load From Database======

                #endregion
            }
            catch (Exception)
            {
            }
            #endregion
        }

        private void fillGrid()
        {
            try
            {
                // Codes are compared as strings, so the grid shows rows whose LdgCode sorts at or
                // after this value, newest highest code first because of the descending order.
                string n = "LDG10001";
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = "select * from  V_Led where LdgCode >= '" + n + "' Order By LdgCode Desc ";
                else 
                    SQL = "select * from  V_Led where LdgCode >= '" + n + "' and CompId='" + GeneralClass.CompID + "' Order By LdgCode Desc ";

                DataTable dt = SelectionQuery(SQL);
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = dt;
                // The first column is hidden and the next two widened; this relies on V_Led
                // keeping the code first and two wide text columns next.
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[1].Width = 200;
                dataGridView1.Columns[2].Width = 200;
            }
            catch (Exception ex)
            {
                // Query or grid errors are shown to the user instead of being thrown to the
                // caller.
                MessageBox.Show(ex.Message);
            }
        }

        private void fillAcGroup()
        {
            SQL = " Select GroupName, AcgCode from mAcGroup Order By GroupName";

            dtAcGroup = SelectionQuery(SQL);
            // The group box shows only names; dtAcGroup keeps the matching AcgCode for each name
            // in the same order.
            var myList = dtAcGroup.AsEnumerable().Select(r => r["GroupName"].ToString()).ToList();
            cbUnderGrp.DataSource = null;
            cbUnderGrp.DataSource = myList;
        }

        private void fillHsnCodes()
        {
            // Only the HsnSac text (column 1) goes into the box, and dtHsn keeps each code so a
            // chosen text can be matched back to its HsnCode.
            SQL = " Select HsnCode, HsnName + '  GST @  '+ cast( HsnIGSTper as varchar) + '%' as HsnSac from mHsn Order By HsnName ";
            dtHsn = SelectionQuery(SQL);

            cbHsnCodes.Items.Clear();
            for (int m = 0; m <= dtHsn.Rows.Count - 1; m++)
            {
                cbHsnCodes.Items.Add(dtHsn.Rows[m].ItemArray.GetValue(1).ToString());
            }
        }

        private DataTable SelectionQuery(string SQL1)
        {
            // The query text runs exactly as given, with no parameters, on the shared connection;
            // the adapter opens and closes that connection itself only if it is not already open.
            OleDbCommand command1 = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter adapter1 = new OleDbDataAdapter(command1);
            DataSet dataset1 = new DataSet();
            adapter1.Fill(dataset1);
            DataTable DT1 = new DataTable();
            // Fill names its first result table Table; the lookup by table name ignores case when
            // only one name matches, so this returns the table the query filled.
            DT1 = dataset1.Tables["table"];
            return DT1;
        }

        private void fillCountry()
        {
            // The country box shows column 1, the name, while dtCountry keeps CntCode for the
            // state lookup.
            SQL = " Select CntCode, Country from mCountry Order By Country";
            dtCountry = SelectionQuery(SQL);

            cbCountry.Items.Clear();
            for (int m = 0; m <= dtCountry.Rows.Count - 1; m++)
            {
                cbCountry.Items.Add(dtCountry.Rows[m].ItemArray.GetValue(1).ToString());
            }
        }

        private void fillState()
        {
            // The state list is cleared first, so a blank country leaves the state box empty
            // instead of showing states of an earlier country.
            cbState.Items.Clear();
            if (cbCountry.Text.Trim() != "")
            {
                // If the typed text matches no country the code is empty and no states are
                // listed, so the text should equal an item from the list.
                CntCode = dtCountry.AsEnumerable().Where(r => r["Country"].ToString() == cbCountry.Text).Select(d => d["CntCode"].ToString()).FirstOrDefault() ?? "";
                // The code comes from dtCountry rather than from user text, so only codes loaded
                // from mCountry reach this query.
                SQL = " Select State, SttCode, SttNo from mState where CntCode='" + CntCode + "' Order By State";
                dtState = SelectionQuery(SQL);

                for (int m = 0; m <= dtState.Rows.Count - 1; m++)
                {
                    cbState.Items.Add(dtState.Rows[m].ItemArray.GetValue(0).ToString());
                }
            }
        }

        private void fillDistrict()
        {
            cbDist.Items.Clear();
            if (cbState.Text.Trim() != "")
            {
                // First needs a matching row, so the state text must equal a name loaded into
                // dtState; unlike fillState there is no empty default here.
                SttCode = dtState.AsEnumerable().Where(r => r["State"].ToString() == cbState.Text).Select(d => d["SttCode"].ToString()).First();
                SQL = " Select District, DstCode from mDistrict where SttCode='" + SttCode + "' Order By District";
                dtDistt = SelectionQuery(SQL);

                for (int m = 0; m <= dtDistt.Rows.Count - 1; m++)
                {
                    cbDist.Items.Add(dtDistt.Rows[m].ItemArray.GetValue(0).ToString());
                }

                // The GST number is seeded only while it is blank or just two characters long, so
                // a full number already typed is left untouched.
                if (txtGSTNo.Text.Trim() == "" || txtGSTNo.Text.Length == 2)
                {
                    // The two-digit prefix comes from SttNo: 7 gives 07 and 27 gives 27, while 0
                    // shows a warning and leaves the GST box as it was.
                    int SttNo = dtState.AsEnumerable().Where(r => r["State"].ToString() == cbState.Text).Select(d => Convert.ToInt32(d["SttNo"])).First();
                    if (SttNo == 0)
                        MessageBox.Show("Set State No In State Master", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (SttNo >= 10)
                        txtGSTNo.Text = SttNo.ToString();
                    else
                        txtGSTNo.Text = "0" + SttNo.ToString();
                }
            }
        }

        private void fillPlace()
        {
            // The old place list is unbound before the district is checked, so a blank district
            // leaves the place box with no items.
            cbPlace.DataSource = null;
            if (cbDist.Text.Trim() != "")
            {
                // Both sides are trimmed before comparing, so trailing spaces in the stored or
                // typed district name still match; First needs at least one match.
                DstCode = dtDistt.AsEnumerable().Where(r => r["District"].ToString().Trim() == cbDist.Text.Trim()).Select(d => d["DstCode"].ToString()).First();
                string PlaceSQL = " Select Distinct Place, PlcCode from mPlace where DstCode='" + DstCode + "' Order By Place";
                dtPlace = SelectionQuery(PlaceSQL);
                var myList = dtPlace.AsEnumerable().Select(r => r["Place"].ToString()).ToList();
                cbPlace.DataSource = myList;
                // Binding selects the first place, so the text is cleared to leave the box empty
                // until the user chooses.
                cbPlace.Text = null;
            }
        }

        private void fillBanks()
        {
            SQL = " Select Bank, BnkCode from mBanks Order By Bank ";
            dtBank = SelectionQuery(SQL);

            cbBank.Items.Clear();
            for (int m = 0; m <= dtBank.Rows.Count - 1; m++)
            {
                cbBank.Items.Add(dtBank.Rows[m].ItemArray.GetValue(0).ToString());
            }
        }

        private void fillTransport()
        {
            SQL = " Select Transporter, TptCode from mTransporter Order By Transporter";
            dtTransporter = SelectionQuery(SQL);

            cbTransport.Items.Clear();
            for (int m = 0; m <= dtTransporter.Rows.Count - 1; m++)
            {
                cbTransport.Items.Add(dtTransporter.Rows[m].ItemArray.GetValue(0).ToString());
            }
        }
        private void fillMR()
        {
            // Only ledgers under the account group named in this query appear in the MR box, and
            // dtMR keeps each one's LdgCode.
            SQL = " Select Party, LdgCode from mLedger Join mAcGroup on mLedger.AcgCode=mAcGroup.AcgCode Where GroupName='Sundry Creditors (Field Staff)' Order By Party ";

            dtMR = SelectionQuery(SQL);

            cbMR.Items.Clear();
            for (int m = 0; m <= dtMR.Rows.Count - 1; m++)
            {
                cbMR.Items.Add(dtMR.Rows[m].ItemArray.GetValue(0).ToString());
            }
        }
        private void fillRoute()
        {
            SQL = " Select Route, RutCode from mRoute Order By Route ";
            dtRoute = SelectionQuery(SQL);

            cbRoute.Items.Clear();
            for (int m = 0; m <= dtRoute.Rows.Count - 1; m++)
            {
                cbRoute.Items.Add(dtRoute.Rows[m].ItemArray.GetValue(0).ToString());
            }
        }
        private void fillArea()
        {
            SQL = " Select Area, AreCode from mArea Order By Area ";
            dtArea = SelectionQuery(SQL);

            cbArea.Items.Clear();
            for (int m = 0; m <= dtArea.Rows.Count - 1; m++)
            {
                cbArea.Items.Add(dtArea.Rows[m].ItemArray.GetValue(0).ToString());
            }
        }

        private void fillPinCodes()
        {
            // The pin table is local to this method, so only the names remain in the box and no
            // pin code is kept for later lookup.
            SQL = " Select PinName, PinCode from mPin Order By PinName ";
            DataTable dtPin = SelectionQuery(SQL);

            cbPin.Items.Clear();
            for (int m = 0; m <= dtPin.Rows.Count - 1; m++)
            {
                cbPin.Items.Add(dtPin.Rows[m].ItemArray.GetValue(0).ToString());
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Leaving the country box rebuilds the state list for the chosen country.
        /// </summary>
        private void cbCountry_Leave(object sender, EventArgs e)
        {
            fillState();
        }

        private void cbState_Leave(object sender, EventArgs e)
        {
            // Leaving the state box rebuilds the district list and may seed the GST number prefix.
            fillDistrict();
        }

        private void cbDist_Leave(object sender, EventArgs e)
        {
            fillPlace();
            // fillPlace already clears the text, and this also clears the selected index so no
            // place stays chosen after the district changes.
            cbPlace.SelectedIndex = -1;
        }

        #endregion
    }
}
