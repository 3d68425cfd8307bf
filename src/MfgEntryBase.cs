using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// What the manufacturing and kitchen order entry forms share (frmPrintingFormulations,
    /// frmPrintingJobCard, frmPrintingJobCardApproveAndIssue, frmPrintingReturnAgainstIssue,
    /// frmPrintingFinishGoodsTransfer, frmPrintingSingleProductToMultiTransfer, frmMfgConversion,
    /// frmKOT), in the shape of frmStockIssue: the number (prefix + max(Sno)+1 of the company's
    /// year) and date, the store, the line grid dgv1 and the list dgvList, the toolbar keys, the
    /// rights check and the ICommon flow. StatusCheck false means a new entry; true means a saved
    /// one is open, which allows MODIFY and DELETE and blocks SAVE. Each form writes and removes
    /// its own rows in WriteRows/DeleteRows, inside one transaction.
    /// </summary>
    public abstract class MfgEntryBase : Form, ICommon
    {
        protected Label lblNo, lblDate, lblStore;
        protected TextBox txtNo;
        protected DateTimePicker dtpDate;
        protected ComboBox cbStore;
        protected DataGridView dgv1, dgvList;

        protected bool StatusCheck = false;
        protected int Sno = 1;
        protected DataTable dtStores, dtProducts;
        protected OleDbTransaction OlTrSave = null;

        private readonly string VoucherName, Prefix, Table, SnoColumn, CompColumn;

        /// <param name="voucherName">the name its messages give, e.g. "JOB CARD"</param>
        /// <param name="prefix">the number's prefix, e.g. "JC/"</param>
        /// <param name="table">the header table, numbered by snoColumn within compColumn's company and the year</param>
        protected MfgEntryBase(string caption, string voucherName, string prefix, string table, string snoColumn, string compColumn = "CompId")
        {
            VoucherName = voucherName;
            Prefix = prefix;
            Table = table;
            SnoColumn = snoColumn;
            CompColumn = compColumn;

            lblNo = new Label();
            txtNo = new TextBox();
            lblDate = new Label();
            dtpDate = new DateTimePicker();
            lblStore = new Label();
            cbStore = new ComboBox();
            dgv1 = new DataGridView();
            dgvList = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgvList)).BeginInit();
            SuspendLayout();

            lblNo.AutoSize = true;
            lblNo.Location = new Point(12, 15);
            lblNo.Name = "lblNo";
            lblNo.Text = "No.";
            txtNo.Location = new Point(60, 12);
            txtNo.Name = "txtNo";
            txtNo.ReadOnly = true;
            txtNo.Size = new Size(120, 20);
            txtNo.TabStop = false;
            lblDate.AutoSize = true;
            lblDate.Location = new Point(200, 15);
            lblDate.Name = "lblDate";
            lblDate.Text = "Date";
            dtpDate.CustomFormat = "dd/MM/yyyy";
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.Location = new Point(240, 12);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new Size(110, 20);
            dtpDate.TabIndex = 0;
            lblStore.AutoSize = true;
            lblStore.Location = new Point(370, 15);
            lblStore.Name = "lblStore";
            lblStore.Text = "Store";
            cbStore.DropDownStyle = ComboBoxStyle.DropDownList;
            cbStore.Location = new Point(415, 12);
            cbStore.Name = "cbStore";
            cbStore.Size = new Size(180, 21);
            cbStore.TabIndex = 1;

            dgv1.AllowUserToAddRows = false;
            dgv1.AllowUserToDeleteRows = true;
            dgv1.Location = new Point(12, 110);
            dgv1.Name = "dgv1";
            dgv1.RowHeadersWidth = 25;
            dgv1.Size = new Size(960, 400);
            dgv1.TabIndex = 20;

            dgvList.AllowUserToAddRows = false;
            dgvList.AllowUserToDeleteRows = false;
            dgvList.Location = new Point(12, 40);
            dgvList.Name = "dgvList";
            dgvList.ReadOnly = true;
            dgvList.RowHeadersVisible = false;
            dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvList.Size = new Size(960, 470);
            dgvList.Visible = false;
            dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvList.CellDoubleClick += new DataGridViewCellEventHandler(dgvList_CellDoubleClick);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(984, 522);
            Controls.Add(dgvList);
            Controls.Add(lblNo);
            Controls.Add(txtNo);
            Controls.Add(lblDate);
            Controls.Add(dtpDate);
            Controls.Add(lblStore);
            Controls.Add(cbStore);
            Controls.Add(dgv1);
            MaximizeBox = false;
            Name = GetType().Name;
            Text = caption;
            Load += new EventHandler(MfgEntryBase_Load);
            ((System.ComponentModel.ISupportInitialize)(dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dgvList)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #region Parameters and look-ups

        protected static void SetParameters(OleDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
        }

        /// <summary>A query on the program's connection, inside the save's transaction while one is open.</summary>
        protected DataTable Query(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            cmd.Transaction = OlTrSave;
            SetParameters(cmd, values);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        protected static void Exec(OleDbCommand cmd, string sql, params object[] values)
        {
            cmd.CommandText = sql;
            SetParameters(cmd, values);
            cmd.ExecuteNonQuery();
        }

        protected static decimal Dec(object value)
        {
            return value == null || value is DBNull || value.ToString().Trim() == "" ? 0 : Convert.ToDecimal(value);
        }

        /// <summary>The company's products (V_ProMas) into each box, by name.</summary>
        protected void fillProducts(params ComboBox[] boxes)
        {
            dtProducts = Query(" Select Product, PackSize, PrdCode, SaleRate, MRP from V_ProMas Where CompId=? Order By Product ", GeneralClass.CompID);
            foreach (ComboBox cb in boxes)
            {
                cb.Items.Clear();
                foreach (DataRow r in dtProducts.Rows)
                    cb.Items.Add(r["Product"].ToString());
            }
        }

        /// <summary>The code of the product named, or "" when no product has that name.</summary>
        protected string ProductCode(string product)
        {
            return dtProducts.AsEnumerable().Where(r => r["Product"].ToString() == product.Trim()).Select(r => r["PrdCode"].ToString()).FirstOrDefault() ?? "";
        }

        protected string ProductName(string code)
        {
            return dtProducts.AsEnumerable().Where(r => r["PrdCode"].ToString() == code).Select(r => r["Product"].ToString()).FirstOrDefault() ?? code;
        }

        protected string StoreCode
        {
            get { return dtStores.AsEnumerable().Where(r => r["Store"].ToString() == cbStore.Text).Select(r => r["StorCode"].ToString()).FirstOrDefault() ?? ""; }
        }

        protected void SetStore(string code)
        {
            string store = dtStores.AsEnumerable().Where(r => r["StorCode"].ToString() == code).Select(r => r["Store"].ToString()).FirstOrDefault();
            if (store != null) cbStore.Text = store;
        }

        #endregion

        #region Stock

        /// <summary>The batch's stock in the form's store: tProductLedger's inward less outward.</summary>
        protected decimal BatchStock(string prdCode, string batch)
        {
            DataTable dt = Query(" Select SUM(PrdlPurQty)-SUM(PrdlSaleQty) from tProductLedger Where PrdlPrdCode=? and PrdlBatchNo=? and StoreCode=? and CompId=? ", prdCode, batch, StoreCode, GeneralClass.CompID);
            return dt.Rows.Count == 0 ? 0 : Dec(dt.Rows[0][0]);
        }

        /// <summary>
        /// The product's batches with stock in the form's store, earliest expiry first.
        /// </summary>
        protected DataTable StockBatches(string prdCode)
        {
            return Query(" Select PrdlBatchNo, SUM(PrdlPurQty)-SUM(PrdlSaleQty) as Balance from tProductLedger Where PrdlPrdCode=? and StoreCode=? and CompId=? "
                + " Group By PrdlBatchNo Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) > 0 Order By Max(PrdlExp), PrdlBatchNo ", prdCode, StoreCode, GeneralClass.CompID);
        }

        /// <summary>
        /// Stops the save when the batch holds less than qty, unless negative stock is allowed.
        /// Run inside the transaction, after a modify has taken out the entry's own rows.
        /// </summary>
        protected void CheckStock(string prdCode, string batch, decimal qty)
        {
            if (GeneralClass.NegativeStockReqrd != "True" && BatchStock(prdCode, batch) < qty)
                throw new Exception("Stock Not Available : " + ProductName(prdCode) + " Batch " + batch);
        }

        /// <summary>
        /// One tProductLedger row of this entry: qtyIn as inward, qtyOut as outward. A batch already
        /// in the books keeps its dates, rates and MRP; a new one is made on the entry's date with the
        /// product's rates and the no-expiry date 28/01/1900 the sale screen leaves unmarked.
        /// </summary>
        protected void PostStock(OleDbCommand cmd, string tranType, string prdCode, string batch, decimal qtyIn, decimal qtyOut)
        {
            object mfg = dtpDate.Value.ToString("yyyy-MM-dd"), exp = "1900-01-28";
            object purRate = 0, saleRate = 0, cost = 0, mrp = 0;
            DataTable dt = Query(" Select Max(PrdlMfg), Max(PrdlExp), Max(PrdlPurRate), Max(PrdlSaleRate), Max(PrdlCost), Max(PrdlMRP) from tProductLedger Where PrdlPrdCode=? and PrdlBatchNo=? and CompId=? and prdlTranNo<>? ",
                prdCode, batch, GeneralClass.CompID, txtNo.Text.Trim());
            if (!(dt.Rows[0][0] is DBNull))
            {
                mfg = dt.Rows[0][0]; exp = dt.Rows[0][1];
                purRate = Dec(dt.Rows[0][2]); saleRate = Dec(dt.Rows[0][3]); cost = Dec(dt.Rows[0][4]); mrp = Dec(dt.Rows[0][5]);
            }
            else
            {
                DataTable dtRates = Query(" Select PurcRate, SaleRate, MRP from V_ProMas Where PrdCode=? ", prdCode);
                if (dtRates.Rows.Count > 0) { purRate = cost = Dec(dtRates.Rows[0]["PurcRate"]); saleRate = Dec(dtRates.Rows[0]["SaleRate"]); mrp = Dec(dtRates.Rows[0]["MRP"]); }
            }
            Exec(cmd, " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, "
                + " PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                GeneralClass.CompID, prdCode, txtNo.Text.Trim(), dtpDate.Value.ToString("yyyy-MM-dd"), qtyIn, qtyOut, qtyIn - qtyOut, batch, mfg, exp, purRate, saleRate, cost, mrp,
                "", tranType, tranType, StoreCode, "", GeneralClass.FnYrCode);
        }

        /// <summary>Removes this entry's stock rows of tranType.</summary>
        protected void DeleteStock(OleDbCommand cmd, string tranType)
        {
            Exec(cmd, " Delete from tProductLedger Where prdlTranNo=? and PrdlTranType=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), tranType, GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        #endregion

        #region What each form gives

        /// <summary>Throws the form's message when the entry on screen cannot be written.</summary>
        protected abstract void Validation();

        /// <summary>Writes the entry on screen (header, lines, stock) with cmd's transaction.</summary>
        protected abstract void WriteRows(OleDbCommand cmd);

        /// <summary>Removes what WriteRows wrote for the number on screen.</summary>
        protected abstract void DeleteRows(OleDbCommand cmd);

        /// <summary>Loads the saved entry numbered no onto the screen (Sno, date, store, lines).</summary>
        protected abstract void OpenEntry(string no);

        /// <summary>This company's and year's entries, the number first.</summary>
        protected abstract DataTable ListRows();

        /// <summary>Throws when the entry open on screen may no longer be changed or deleted.</summary>
        protected virtual void CheckInUse()
        {
        }

        /// <summary>Fills the form's own lists (products, parties …) once, when it loads.</summary>
        protected virtual void FillMasters()
        {
        }

        /// <summary>Clears the form's own fields; RefreshForm has cleared the grid and numbered the entry.</summary>
        protected virtual void ClearEntry()
        {
        }

        #endregion

        private void MfgEntryBase_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            dtStores = Query(" Select Store, StorCode from mStore Order By Store ");
            cbStore.Items.Clear();
            foreach (DataRow r in dtStores.Rows)
                cbStore.Items.Add(r["Store"].ToString());
            FillMasters();
            RefreshForm();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm(); break;
                case Keys.Control | Keys.S: SAVE(); break;
                case Keys.Control | Keys.M: MODIFY(); break;
                case Keys.Control | Keys.D: DELETE(); break;
                case Keys.Control | Keys.X: CLOSE(); break;
                case Keys.Control | Keys.L: LIST(); break;
                case Keys.Control | Keys.H: SHOW(); break;
                case Keys.Control | Keys.P: PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        protected void CheckRights(string op)
        {
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow dr;
                try
                {
                    dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                }
                catch (Exception)
                {
                    throw new Exception("User Rights Not Set For Current User");
                }
                if (Convert.ToBoolean(dr[op]) == false)
                    throw new Exception("You Are Not Authorised To Use This Option");
            }
        }

        /// <summary>The next number: max(Sno)+1 of the company's year, or 1 for the first.</summary>
        private void fillSeries()
        {
            DataTable dt = Query(" Select max(" + SnoColumn + ")+1 from " + Table + " Where " + CompColumn + "=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            Sno = dt.Rows[0][0] is DBNull ? 1 : Convert.ToInt32(dt.Rows[0][0]);
            txtNo.Text = GeneralClass.makeSeries(Prefix, "", "4", Sno);
        }

        public void RefreshForm()
        {
            StatusCheck = false;
            dgv1.Rows.Clear();
            dgvList.Visible = false;
            if (DateTime.Now < GeneralClass.FinyrEnd)
                dtpDate.Value = DateTime.Now;
            else
                dtpDate.Value = GeneralClass.FinyrEnd;
            if (cbStore.Items.Count > 0)
                cbStore.SelectedIndex = 0;
            fillSeries();
            ClearEntry();
        }

        /// <summary>One transaction: a modify first removes what the entry had, then all is written again.</summary>
        private void Write(bool modify)
        {
            OlTrSave = GeneralClass.con.BeginTransaction();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                if (modify)
                    DeleteRows(cmd);
                WriteRows(cmd);
                OlTrSave.Commit();
            }
            catch (Exception)
            {
                OlTrSave.Rollback();
                throw;
            }
            finally
            {
                OlTrSave = null;
            }
        }

        public void SAVE()
        {
            if (StatusCheck)
            {
                MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("Are you sure to Save " + VoucherName + " ?", "Confirm Record SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                CheckRights("OpSave");
                if (dtpDate.Value.Date < GeneralClass.FinYrSt || dtpDate.Value.Date > GeneralClass.FinyrEnd)
                    throw new Exception("Date is Out of Financial Year ! Can't Save !!");
                Validation();
                fillSeries();
                Write(false);
                MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void MODIFY()
        {
            if (!StatusCheck)
            {
                MessageBox.Show("Running in Save Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("Are you sure to Modify " + VoucherName + " ?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                CheckRights("OpModify");
                CheckInUse();
                Validation();
                Write(true);
                MessageBox.Show("Modified", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void DELETE()
        {
            if (!StatusCheck)
            {
                MessageBox.Show("Running in Save Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("Are you sure to Delete " + VoucherName + " ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                CheckRights("OpDelete");
                CheckInUse();
                OlTrSave = GeneralClass.con.BeginTransaction();
                try
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = GeneralClass.con;
                    cmd.Transaction = OlTrSave;
                    DeleteRows(cmd);
                    OlTrSave.Commit();
                }
                catch (Exception)
                {
                    OlTrSave.Rollback();
                    throw;
                }
                finally
                {
                    OlTrSave = null;
                }
                MessageBox.Show("Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
            RefreshForm();
            dgvList.DataSource = ListRows();
            dgvList.AutoResizeColumns();
            dgvList.Visible = true;
            dgvList.BringToFront();
            dgvList.Focus();
        }

        protected void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvList.CurrentRow != null)
                Open(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>Loads a saved entry and puts the form in opened-entry mode.</summary>
        public void Open(string no)
        {
            try
            {
                dgv1.Rows.Clear();
                txtNo.Text = no;
                OpenEntry(no);
                dgvList.Visible = false;
                StatusCheck = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public virtual void SHOW()
        {
        }

        public virtual void PRINT()
        {
        }

        /// <summary>The number to print: the entry highlighted in the list, else the one on screen.</summary>
        protected string NoToPrint()
        {
            if (dgvList.Visible && dgvList.CurrentRow != null)
                return dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
            return txtNo.Text.Trim();
        }
    }
}
