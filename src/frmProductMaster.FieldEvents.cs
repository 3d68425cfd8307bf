/*
 * Handles keyboard, focus and mouse events for the product master form. Enter moves focus through
 * the entry fields in an order that depends on which controls are visible and on GeneralClass
 * settings, and the last field calls SAVE or MODIFY depending on StatusCheck. Several numeric text
 * boxes accept only digits and one decimal point with up to two decimals, and they reset a blank
 * value when focus leaves. Leaving the type, category or HSN combo box with a name that is not yet
 * stored asks whether to add it, builds the next code from the highest stored code, inserts the
 * row through InsUpDeleCall and reloads the list. The print-format box previews, prints or exports
 * the product report through Crystal Reports, giving each report table the connection settings
 * held in GeneralClass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Printing;
using CS = CrystalDecisions.Shared;
using System.Windows.Forms.VisualStyles;


namespace DRATAVIO
{
    public partial class frmProductMaster : Form, ICommon
    {
        /// <summary>
        /// Because it is static, this one value is shared by every frmProductMaster instance and
        /// starts at 0.
        /// </summary>
        static int  PrdIndex = 0;

        /// <summary>
        /// Enter moves focus to txtRack. Enter is a control character, so the filters below let it
        /// through.
        /// </summary>
        private void txtReorderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRack.Focus();
            }

            // Only control keys, digits and '.' get through; every other character is swallowed by
            // setting Handled.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            // A second '.' is rejected if the text already contains one.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            // When nothing is selected, typing stops once two digits follow the point. For "12.50"
            // the substring from '.' is ".50", which has length 3, so the key is blocked. This
            // test looks at the whole text, not at the caret position.
            if (!char.IsControl(e.KeyChar) && txtReorderQty.SelectionLength == 0)
            {
                if ((txtReorderQty.Text.IndexOf('.') > -1) && (txtReorderQty.Text.Substring(txtReorderQty.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }
         }

        /// <summary>
        /// A blank reorder quantity becomes "0" when focus leaves, so the field never stays empty.
        /// </summary>
        private void txtReorderQty_Leave(object sender, EventArgs e)
        {
            if (txtReorderQty.Text.Trim() == "")
                txtReorderQty.Text = "0";
         }

        private void frmProductMaster_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left-button press on the form is handled. RealeaseCapture is called
                // before SendMessage posts WM_NCLBUTTONDOWN, so Windows handles the press as a
                // non-client button-down on this window's handle.
                if (e.Button == MouseButtons.Left)
                {
                    RealeaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, 2, 0);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Enter goes to the first visible control among schedule, the narcotic Yes button and tax.
        /// If none of them is visible, the record is committed right away.
        /// </summary>
        private void chkSerialReqrd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbSchedule.Visible)
                    cbSchedule.Focus();
                else if (grbNarcotic.Visible)
                    rbtYes.Focus();
                else if (cbTax.Visible)
                    cbTax.Focus();
                else
                {
                    // StatusCheck chooses the commit path: false calls SAVE for a new product, and
                    // true calls MODIFY for an existing one.
                    if (!StatusCheck)
                        SAVE();
                    else
                        MODIFY();
                }
            }
        }

        private void chkSerialReqrd_Enter(object sender, EventArgs e)
        {
            // The check box text turns DarkCyan while it has focus, and the Leave handler sets it
            // back to Black.
            chkSerialReqrd.ForeColor = System.Drawing.Color.DarkCyan;
        }

        private void chkSerialReqrd_Leave(object sender, EventArgs e)
        {
            chkSerialReqrd.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// A blank sale rate becomes "0" on leave.
        /// </summary>
        private void txtSaleRate_Leave(object sender, EventArgs e)
        {
            if (txtSaleRate.Text.Trim() == "")
                txtSaleRate.Text = "0";
        }

        /// <summary>
        /// On Return, focus goes to the quantity-in-box field if it is shown, otherwise to generic
        /// if shown, and otherwise to the market box.
        /// </summary>
        private void cbUnit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtQtyInBox.Visible)
                    txtQtyInBox.Focus();
                else if (cbGeneric.Visible)
                    cbGeneric.Focus();
                else
                  cbMkt.Focus();
            }
        }

        private void cbMkt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbDivision.Visible)
                    cbDivision.Focus();
                else if (cbMfg.Visible)
                    cbMfg.Focus();
                else if (cbProdMode.Visible)
                    cbProdMode.Focus();
                if (GeneralClass.DivisionMktReqrd == "False")
                    cbMfg.Focus();
                if (GeneralClass.CompType == "WRB")
                    txtMomentFee.Focus();
                else
                    cbDivision.Focus();
            }
        }


        /// <summary>
        /// The product-type box is skipped when ProdTypeReqrd is the string "False" or CompType is
        /// "WRB". In both cases focus jumps straight to the purchase rate.
        /// </summary>
        private void cbCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                if (GeneralClass.ProdTypeReqrd == "False")
                    txtPurRate.Focus();
                else if (GeneralClass.CompType == "WRB")
                    txtPurRate.Focus();
                else
                    cbType.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the tariff field to shelf life.
        /// </summary>
        private void txtTarrif_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtShelfLife.Focus();
            }
        }

        /// <summary>
        /// When focus leaves with a type name that mProductType does not yet hold, the user is
        /// asked whether to add it. If the user agrees, a new PTY code is generated and inserted,
        /// and the type list is reloaded.
        /// </summary>
        private void cbType_Leave(object sender, EventArgs e)
        {
            string PTYCode = "";
            if (cbType.Text.Trim() != "")
            {
                // The Replace doubles any apostrophe in the name, so the quoted SQL literal stays
                // well formed.
                string strCheck = " Select PtyCode from mProductType where ProductType='" + cbType.Text.Trim().Replace("'", "''") + "'";
                // GeneralClass.DataCheck tells whether the lookup query found the name. Nothing is
                // added when it returns true.
                bool IsPatientAvailable = GeneralClass.DataCheck(strCheck);
                if (IsPatientAvailable == false)
                {
                    DialogResult dlg = MessageBox.Show("Are you sure to Add this Type ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlg == DialogResult.Yes)
                    {
                        float codeCount = 1;
                        try
                        {
                            // The query takes the last five characters of the highest stored
                            // PtyCode. For example, "PTY10005" yields "10005".
                            string ssqlCodes = "Select right(max(PtyCode),5) from mProductType";
                            OleDbCommand cmdCode = new OleDbCommand(ssqlCodes, GeneralClass.con);
                            cmdCode.CommandType = System.Data.CommandType.Text;
                            using (OleDbDataReader dr = cmdCode.ExecuteReader())
                            if (dr.HasRows == true)
                            {
                                while (dr.Read())
                                {
                                    // With an empty table, MAX returns NULL, and numbering starts
                                    // at 10001, giving "PTY10001".
                                    if (dr.IsDBNull(0))
                                    {
                                        codeCount = 10001;
                                    }
                                    else
                                    {
                                        // Otherwise the suffix is parsed and incremented: "10005"
                                        // becomes 10006, which gives "PTY10006".
                                        codeCount = Convert.ToSingle(((dr.GetValue(0).ToString())));
                                        codeCount = codeCount + 1;
                                    }
                                }
                            }
                            PTYCode = "PTY" + codeCount.ToString();
                           
                        }
                        catch (Exception ex)
                        {
                            // After a failure here nothing is inserted.
                            MessageBox.Show(ex.Message);
                            return;
                        }
                        // The values are positional, with no column list: company id, code, then
                        // name. They must match the column order of mProductType.
                        this.SQL = " Insert into mProductType values ( '" + GeneralClass.CompID + "','" + PTYCode + "',  '" + cbType.Text.Trim().Replace("'", "''") + "' )";
                        InsUpDeleCall(SQL);
                        MessageBox.Show("Product Type Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The type list is reloaded so the new type appears among the choices.
                        fillProductType();
                    }
                }
            }
        }

        /// <summary>
        /// Return moves from product type to the purchase rate.
        /// </summary>
        private void cbType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtPurRate.Focus();
        }

        /// <summary>
        /// If the product-code field is hidden, Return leads to the product name box for a new
        /// record (StatusCheck false) or to pack size for a modification.
        /// </summary>
        private void  cbHsnCodes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtProductCode.Visible)
                    txtProductCode.Focus();
                else
                {
                    if (!StatusCheck)
                        cbProduct.Focus();
                    else
                        txtPackSize.Focus();
                }
            }
        }

        /// <summary>
        /// A blank MRP becomes "0" on leave.
        /// </summary>
        private void txtMRP_Leave(object sender, EventArgs e)
        {
            if (txtMRP.Text.Trim() == "")
                txtMRP.Text = "0";
        }

        /// <summary>
        /// This is a shared handler for decimal text boxes. It uses the sender, so one method can
        /// serve several boxes.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            // The text is split at '.' and the caret position is read, so the decimal limit below
            // applies only to keys typed after the point.
            string text = (sender as TextBox).Text;
            string[] split = text.Split('.');
            int pos = (sender as TextBox).SelectionStart;

            // Typing is blocked when the caret is after the point and two decimals already exist.
            // For "3.75" with the caret at 4, '.' is at 1 (less than 4) and split[1] is "75", so
            // the key is swallowed. With the caret at 0, digits can still be added to the whole
            // part.
            if (!char.IsControl(e.KeyChar) && text.IndexOf('.') < pos && split.Length > 1 && split[1].Length == 2)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// This is the shared leave handler for the same boxes: a blank value becomes "0".
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);
            tb.Name = (sender as TextBox).Name;
            tb.Text = (sender as TextBox).Text;

            if (tb.Text.Trim() == "")
                tb.Text = "0";
        }

        /// <summary>
        /// Return from shelf life goes to serial-required if it is visible, then to schedule when
        /// ScheduleReqrd is "True". When CompTaxType is "BILL", the tax field is skipped and the
        /// record is saved or modified at once. Otherwise focus goes to tax.
        /// </summary>
        private void txtShelfLife_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (chkSerialReqrd.Visible)
                    chkSerialReqrd.Focus();
                else if (GeneralClass.ScheduleReqrd == "True")
                    cbSchedule.Focus();
                else if (GeneralClass.CompTaxType == "BILL")
                {
                    if (!StatusCheck)
                        SAVE();
                    else
                        MODIFY();
                }
                else
                    cbTax.Focus();
            }
        }

        /// <summary>
        /// This works like the type handler but for mCategory with CAT codes. It also restores the
        /// typed text after the list reloads, and it sends focus back to the box if the user
        /// declines.
        /// </summary>
        private void cbCategory_Leave(object sender, EventArgs e)
        {
            string CatCode = "";
            if (cbCategory.Text.Trim() != "")
            {
                string strCheck = " Select Category from mCategory Where Category='" + cbCategory.Text.Trim().Replace("'", "''") + "' ";
                bool IsPatientAvailable = GeneralClass.DataCheck(strCheck);
                if (IsPatientAvailable == false)
                {
                    DialogResult dlg = MessageBox.Show("Are you sure to Add this Category ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlg == DialogResult.Yes)
                    {
                        float codeCount = 1;
                        try
                        {
                            // The last five characters of the highest CatCode give the number to
                            // increment. An empty table starts at 10001, giving "CAT10001".
                            string ssqlCodes = " Select right(max(CatCode),5) from mCategory ";
                            OleDbCommand cmdCode = new OleDbCommand(ssqlCodes, GeneralClass.con);
                            cmdCode.CommandType = System.Data.CommandType.Text;
                            using (OleDbDataReader dr = cmdCode.ExecuteReader())
                            if (dr.HasRows == true)
                            {
                                while (dr.Read())
                                {
                                    if (dr.IsDBNull(0))
                                        codeCount = 10001;
                                    else
                                    {
                                        codeCount = Convert.ToSingle(((dr.GetValue(0).ToString())));
                                        codeCount = codeCount + 1;
                                    }
                                }
                            }
                            CatCode = "CAT" + codeCount.ToString();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                        // The typed name is kept in prevvalue because fillCategory reloads the
                        // combo, and the name is written back into the box afterwards.
                        string prevvalue = cbCategory.Text.Trim();
                        // The insert order is company id, code, category name, by position in
                        // mCategory.
                        this.SQL = " Insert into mCategory values ( '" + GeneralClass.CompID + "','" + CatCode + "',  '" + cbCategory.Text.Trim().Replace("'", "''") + "' )";
                        InsUpDeleCall(SQL);
                        MessageBox.Show("Category Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fillCategory();
                        cbCategory.Text = prevvalue;
                    }
                    else if (dlg == DialogResult.No)
                        cbCategory.Focus();
                }
            }
        }

        /// <summary>
        /// This works like the category handler but for mHsn. It uses a seven-digit suffix and a
        /// double counter.
        /// </summary>
        private void cbHsnCodes_Leave(object sender, EventArgs e)
        {
            string HsnCode = "";
            if (cbHsnCodes.Text.Trim() != "")
            {
                string strCheck = " Select HsnName from mHsn Where HsnName='" + cbHsnCodes.Text.Trim().Replace("'", "''") + "' ";
                bool IsPatientAvailable = GeneralClass.DataCheck(strCheck);
                if (IsPatientAvailable == false)
                {
                    DialogResult dlg = MessageBox.Show("Are you sure to Add this Hsn Code ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlg == DialogResult.Yes)
                    {
                        double codeCount = 1;
                        try
                        {
                            // For example, "HSN1000005" yields "1000005", which becomes 1000006
                            // and gives "HSN1000006". An empty table starts at 1000001.
                            string ssqlCodes = " Select right(max(HsnCode),7) from mHsn ";
                            OleDbCommand cmdCode = new OleDbCommand(ssqlCodes, GeneralClass.con);
                            cmdCode.CommandType = System.Data.CommandType.Text;
                            using (OleDbDataReader dr = cmdCode.ExecuteReader())
                            if (dr.HasRows == true)
                            {
                                while (dr.Read())
                                {
                                    if (dr.IsDBNull(0))
                                        codeCount = 1000001;
                                    else
                                    {
                                        codeCount = Convert.ToDouble(((dr.GetValue(0).ToString())));
                                        codeCount = codeCount + 1;
                                    }
                                }
                            }
                            HsnCode = "HSN" + codeCount.ToString();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                        string prevvalue = cbHsnCodes.Text.Trim();
                        // The HSN name is written twice, followed by three numeric zeros and an
                        // empty string, in the positional column order of mHsn.
                        this.SQL = "  Insert into mHsn values ('" + GeneralClass.CompID + "','" + HsnCode + "','" + cbHsnCodes.Text.Trim().Replace("'", "''") + "',  '" + cbHsnCodes.Text.Trim().Replace("'", "''") + "', " + 0 + ", " + 0 + ", " + 0 + ",'') ";
                        InsUpDeleCall(SQL);
                        MessageBox.Show("Hsn Code Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The HSN list is reloaded, and then the typed text is put back from
                        // prevvalue.
                        fillHsnCodes();
                        cbHsnCodes.Text = prevvalue;
                    }
                    else if (dlg == DialogResult.No)
                    {
                        cbHsnCodes.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Both narcotic radio buttons send Enter/Return on to the tax box.
        /// </summary>
        private void rbtNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTax.Focus();
        }

        private void rbtYes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbTax.Focus();
        }

        private void rbtYes_Enter(object sender, EventArgs e)
        {
            // The focused radio button is shown in OrangeRed, and its Leave handler sets it back
            // to Black.
            rbtYes.ForeColor = System.Drawing.Color.OrangeRed;
        }

        private void rbtYes_Leave(object sender, EventArgs e)
        {
            rbtYes.ForeColor = System.Drawing.Color.Black;
        }

        private void rbtNo_Enter(object sender, EventArgs e)
        {
            rbtNo.ForeColor = System.Drawing.Color.OrangeRed;
        }

        private void rbtNo_Leave(object sender, EventArgs e)
        {
            rbtNo.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// The division list is refilled only for a real, non-blank market choice. SelectedIndex is
        /// -1 when nothing is selected.
        /// </summary>
        private void cbMkt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMkt.SelectedIndex >= 0 && cbMkt.Text.Trim() != "")
            {
                fillDivisionMkt();
            }
        }

        /// <summary>
        /// Picking a division refills the product-mode list, in the same way that a market choice
        /// refills divisions.
        /// </summary>
        private void cbDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDivision.SelectedIndex >= 0 && cbDivision.Text.Trim() != "")
            {
                fillProductMode();
            }
        }

        /// <summary>
        /// On Return, the text of the format box picks the action: "Preview", "Print" or "Create
        /// Pdf". Any other text does nothing.
        /// </summary>
        private void cbPrintFormat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                switch (cbPrintFormat.Text)
                {
                    case "Preview":
                        {
                            // GeneralClass.RepVoucName is set to "Product" before RptMasters is
                            // created and shown as a child of this form's MDI parent.
                            GeneralClass.RepVoucName = "Product";
                            RptMasters rptform = new RptMasters();
                            rptform.MdiParent = this.MdiParent;
                            rptform.Show();
                            break;
                        }
                    case "Print":
                        {
                            // printDocument1 is attached so the dialog has printer settings to
                            // edit. Only the chosen printer name is read back.
                            printDialog1.Document = printDocument1;
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                String printer = printDocument1.PrinterSettings.PrinterName;

                                ReportDocument oRD = new ReportDocument();
                                string repPath = System.Windows.Forms.Application.StartupPath + "\\ProductMaster.rpt";
                                // The report file is loaded from the startup folder held in
                                // repPath.
                                oRD.Load(repPath);
                                // The server, database, user and password come from GeneralClass
                                // and are applied to every table in the report. Each table then
                                // logs on with the same connection.
                                CS.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
                                connectionInfo.ServerName = GeneralClass.ServerNameReport;
                                connectionInfo.DatabaseName = GeneralClass.DataBaseName;
                                connectionInfo.UserID = GeneralClass.DataBaseUser;
                                connectionInfo.Password = GeneralClass.DataBasePassword;
                                CrystalDecisions.CrystalReports.Engine.Database oPD = oRD.Database;
                                CrystalDecisions.CrystalReports.Engine.Tables oTabs = oPD.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table oTab in oTabs)
                                {
                                    CrystalDecisions.Shared.TableLogOnInfo oTLI = oTab.LogOnInfo;
                                    oTLI.ConnectionInfo = connectionInfo;
                                    oTab.ApplyLogOnInfo(oTLI);
                                }

                                oRD.PrintOptions.PrinterName = printer;
                                // The report prints one copy, collated, with start and end page
                                // both 0.
                                oRD.PrintToPrinter(1, true, 0, 0);
                            }
                            break;
                        }
                    case "Create Pdf":
                        {
                            // The user picks the PDF file path. If the dialog is cancelled,
                            // nothing is loaded or exported.
                            SaveFileDialog sd = new SaveFileDialog();
                            sd.Filter = "PDF Files (*.pdf), | *.pdf";
                            if (sd.ShowDialog() == DialogResult.OK)
                            {
                                ReportDocument oRD = new ReportDocument();
                                string repPath = System.Windows.Forms.Application.StartupPath + "\\ProductMaster.rpt";
                                oRD.Load(repPath);
                                // The same logon settings as for printing are applied to each
                                // table before the export.
                                CS.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
                                connectionInfo.ServerName = GeneralClass.ServerNameReport;
                                connectionInfo.DatabaseName = GeneralClass.DataBaseName;
                                connectionInfo.UserID = GeneralClass.DataBaseUser;
                                connectionInfo.Password = GeneralClass.DataBasePassword;
                                CrystalDecisions.CrystalReports.Engine.Database oPD = oRD.Database;
                                CrystalDecisions.CrystalReports.Engine.Tables oTabs = oPD.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table oTab in oTabs)
                                {
                                    CrystalDecisions.Shared.TableLogOnInfo oTLI = oTab.LogOnInfo;
                                    oTLI.ConnectionInfo = connectionInfo;
                                    oTab.ApplyLogOnInfo(oTLI);
                                }
                                // The report is written to the chosen path in PDF format, and a
                                // confirmation follows.
                                oRD.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, sd.FileName);
                                MessageBox.Show("Pdf Created Successfully !!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Hides the print panel, which holds the print-format choices.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
        }

        /// <summary>
        /// Unlike the other fields, a blank discount becomes "0.00".
        /// </summary>
        private void txtDiscPer_Leave(object sender, EventArgs e)
        {
            if (txtDiscPer.Text.Trim() == "")
            {
                txtDiscPer.Text = "0.00";
            }
        }

        /// <summary>
        /// The Up and Down arrows move to MRP or to the quantity-in-case field. SelectAll lets the
        /// next keystroke replace the whole value.
        /// </summary>
        private void txtDiscPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                txtMRP.Focus();
                txtMRP.SelectAll();
            }
            else if (e.KeyData == Keys.Down)
            {
                txtQtyInCase.Focus();
                txtQtyInCase.SelectAll();
            }
        }
       

        /// <summary>
        /// These are the same rules as for the reorder quantity: Enter moves on to
        /// quantity-in-case, only digits and one point are allowed, and typing stops once two
        /// decimals exist and nothing is selected.
        /// </summary>
        private void txtDiscPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtQtyInCase.Focus();
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && txtDiscPer.SelectionLength == 0)
            {
                if ((txtDiscPer.Text.IndexOf('.') > -1) && (txtDiscPer.Text.Substring(txtDiscPer.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Every change to the search text refills the grid through fillGridBySearch.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            fillGridBySearch();
        }

    }
}
