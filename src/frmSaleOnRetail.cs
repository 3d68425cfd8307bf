/*
 * Records onward retail sales against dealer invoices, reading and writing
 * tSaleDetailSerialOnRetail through MisData for the company and financial year held in
 * GeneralClass. Picking an invoice fills the detail grid. SAVE, MODIFY and DELETE act on that
 * grid's current row, finding its database row by a key built from the row's cells, and then
 * reload the grid; SAVE and DELETE also reload the unsold list. Shortcut keys route to the same
 * actions. SAVE and DELETE run their writes in one transaction on the shared connection, while
 * MODIFY issues a single statement without one.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Sale On Retail: what a dealer sells on to retail buyers of the goods billed to it.
    /// The sale screen (with SaleDetailOnRetailReqrd) keeps a row of tSaleDetailSerialOnRetail for
    /// each product and batch or serial of an invoice, with SalRefNo '' and SalRefDate 1900-01-01
    /// while unsold. Here a row, or part of it, is recorded as sold on: the retail reference or
    /// customer and date go in SalRefNo and SalRefDate (a part sold splits the row, the rest
    /// staying unsold), the quantity given as sample in SalSampleQty. MODIFY changes a sold row's
    /// reference and date, DELETE puts it back among the unsold; LIST shows what is still unsold.
    /// </summary>
    public partial class frmSaleOnRetail : Form, ICommon
    {
        /// <summary>
        /// Marks an unsold row. fillDetail puts it in the hidden DcRefDateValue cell of unsold rows
        /// so the key matches the stored date, and DELETE writes it back when a sold row turns
        /// unsold again.
        /// </summary>
        static readonly DateTime Unsold = new DateTime(1900, 1, 1);
        /// <summary>
        /// Rows are kept in the same order as the items of cbInvoice, so the combo's SelectedIndex
        /// indexes straight into this table; RefreshForm rebuilds both together.
        /// </summary>
        DataTable dtInvoices;

        public frmSaleOnRetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A handled key returns true so it goes no further; any other key falls through to the
        /// base handling. Ctrl+L and Ctrl+H both end up reloading the unsold list.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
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

        private void frmSaleOnRetail_Load(object sender, EventArgs e)
        {
            // Takes effect because the designer sets StartPosition to Manual.
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Any user other than ADMIN (compared trimmed and upper-cased) needs exactly one row for
        /// this form in dtUsrAuthAssigned, because Single throws on none or several. The named
        /// option column must be true. Every exception lands in the caller's catch and is shown as
        /// a warning, and the callers check rights only after the user confirms.
        /// </summary>
        private void CheckRight(string option)
        {
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                if (Convert.ToBoolean(dr[option]) == false) throw new Exception("You Are Not Authorised To Use This Option");
            }
        }

        public void RefreshForm()
        {
            // Lists only invoices that already have rows in tSaleDetailSerialOnRetail, newest
            // first.
            dtInvoices = MisData.Query(" Select Distinct tSale.SalInvoiceNo, SalInvoiceDate, Party from tSaleDetailSerialOnRetail "
                + " Join tSale on tSale.SalInvoiceNo=tSaleDetailSerialOnRetail.SalInvoiceNo and tSale.CompId=tSaleDetailSerialOnRetail.CompId and tSale.FnYrCode=tSaleDetailSerialOnRetail.FnYrCode "
                + " Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Where tSale.CompId=? and tSale.FnYrCode=? Order By SalInvoiceDate Desc, tSale.SalInvoiceNo Desc ",
                GeneralClass.CompID, GeneralClass.FnYrCode);
            cbInvoice.Items.Clear();
            foreach (DataRow r in dtInvoices.Rows) cbInvoice.Items.Add(r["SalInvoiceNo"].ToString());
            cbCustomer.Items.Clear();
            foreach (DataRow r in MisData.Query(" Select CustName from mCustomersRetail Where CompId=? Order By CustName ", GeneralClass.CompID).Rows)
                cbCustomer.Items.Add(r[0].ToString());
            cbCustomer.Text = "";
            txtParty.Text = "";
            dtpRefDate.Value = DateTime.Now;
            txtQty.Text = "0";
            txtSampleQty.Text = "0";
            dgvDetail.Rows.Clear();
            LIST();
        }

        private void cbInvoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbInvoice.SelectedIndex < 0) return;
            // Works because dtInvoices rows and combo items were added in the same order.
            txtParty.Text = dtInvoices.Rows[cbInvoice.SelectedIndex]["Party"].ToString();
            fillDetail();
        }

        /// <summary>The invoice's rows, sold on or not.</summary>
        private void fillDetail()
        {
            dgvDetail.Rows.Clear();
            // Ordering by SalRefDate puts each product and serial's unsold row (dated 1900-01-01)
            // ahead of its sold rows.
            foreach (DataRow r in MisData.Query(" Select Product, PackSize, tSaleDetailSerialOnRetail.SerialNo, SalQty, SalSampleQty, SalRefNo, SalRefDate, SalPrdCode from tSaleDetailSerialOnRetail "
                + " Left Join mProduct on tSaleDetailSerialOnRetail.SalPrdCode=mProduct.PrdCode and mProduct.CompId=tSaleDetailSerialOnRetail.CompId "
                + " Where SalInvoiceNo=? and tSaleDetailSerialOnRetail.CompId=? and FnYrCode=? Order By Product, tSaleDetailSerialOnRetail.SerialNo, SalRefDate ",
                cbInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
            {
                // An empty reference is the only mark of an unsold row, here and in SAVE, MODIFY,
                // DELETE and LIST.
                bool sold = r["SalRefNo"].ToString() != "";
                // The hidden DcRefDateValue holds the DateTime itself rather than the formatted
                // text, so Key can match SalRefDate exactly. Quantities are written to three
                // decimals and parsed back by Num.
                dgvDetail.Rows.Add((r["Product"] + " " + r["PackSize"]).Trim(), r["SerialNo"].ToString(), Convert.ToDecimal(r["SalQty"]).ToString("0.000"),
                    Convert.ToDecimal(r["SalSampleQty"]).ToString("0.000"), r["SalRefNo"].ToString(),
                    sold ? Convert.ToDateTime(r["SalRefDate"]).ToString("dd/MM/yyyy") : "", r["SalPrdCode"].ToString(), sold ? Convert.ToDateTime(r["SalRefDate"]) : Unsold);
            }
        }

        /// <summary>
        /// Text that does not parse gives 0, so an empty box or "abc" counts as zero, and SAVE then
        /// needs a positive sample alone to pass. Parsing and the "0.000" formatting both use the
        /// current culture.
        /// </summary>
        private static decimal Num(string s)
        {
            decimal d;
            return decimal.TryParse(s, out d) ? d : 0;
        }

        /// <summary>The row picked in the invoice's list (its product, serial, reference and date keep it apart).</summary>
        private DataGridViewRow Picked()
        {
            // CurrentRow is null when the grid is empty, for example before an invoice is picked.
            if (dgvDetail.CurrentRow == null) throw new Exception("Select Product Row");
            return dgvDetail.CurrentRow;
        }

        /// <summary>
        /// The order must follow the seven positional placeholders of Where: invoice, product code,
        /// serial, reference, reference date, company, year.
        /// </summary>
        private object[] Key(DataGridViewRow r)
        {
            return new object[] { cbInvoice.Text, r.Cells["DcPrdCode"].Value, r.Cells["DcSerialNo"].Value, r.Cells["DcRefNo"].Value, r.Cells["DcRefDateValue"].Value, GeneralClass.CompID, GeneralClass.FnYrCode };
        }

        const string Where = " Where SalInvoiceNo=? and SalPrdCode=? and SerialNo=? and SalRefNo=? and SalRefDate=? and CompId=? and FnYrCode=? ";

        /// <summary>Records the quantity (and sample) of the picked unsold row as sold on to the retail buyer.</summary>
        public void SAVE()
        {
            OleDbTransaction tr = null;
            try
            {
                DataGridViewRow r = Picked();
                // Only unsold rows can be sold on.
                if (r.Cells["DcRefNo"].Value.ToString() != "") throw new Exception("Already Sold On Retail");
                if (cbCustomer.Text.Trim() == "") throw new Exception("Enter Retail Customer / Ref No.");
                decimal qty = Num(txtQty.Text), sample = Num(txtSampleQty.Text), have = Num(r.Cells["DcQty"].Value.ToString());
                // With have = 10, qty 3 and sample 1 pass. Zero for both, a negative value, or a
                // total of 11 fails.
                if (qty < 0 || sample < 0 || qty + sample <= 0 || qty + sample > have) throw new Exception("Check Quantity");
                if (MessageBox.Show("Are you sure to Save ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRight("OpSave");
                tr = GeneralClass.con.BeginTransaction();
                // Partial sale. For the example above, the unsold row drops to 10 - 3 - 1 = 6, and
                // a new row holds SalQty 3, SalSampleQty 1 with the reference and date. With qty
                // 10 and sample 0, the else branch stamps the row in place. Either way the key
                // still holds '' and 1900-01-01, since the picked row was unsold.
                if (qty + sample < have)
                {
                    MisData.Exec(tr, " Update tSaleDetailSerialOnRetail Set SalQty=? " + Where, new object[] { have - qty - sample }.Concat(Key(r)).ToArray());
                    MisData.Exec(tr, " Insert Into tSaleDetailSerialOnRetail (CompId, FnYrCode, SalInvoiceNo, SalPrdCode, SerialNo, SalQty, SalSampleQty, SalRefNo, SalRefDate) Values (?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                        GeneralClass.CompID, GeneralClass.FnYrCode, cbInvoice.Text, r.Cells["DcPrdCode"].Value, r.Cells["DcSerialNo"].Value, qty, sample, cbCustomer.Text.Trim(), dtpRefDate.Value.Date);
                }
                else
                    MisData.Exec(tr, " Update tSaleDetailSerialOnRetail Set SalQty=?, SalSampleQty=?, SalRefNo=?, SalRefDate=? " + Where,
                        new object[] { qty, sample, cbCustomer.Text.Trim(), dtpRefDate.Value.Date }.Concat(Key(r)).ToArray());
                tr.Commit();
                MessageBox.Show("Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                fillDetail();
                LIST();
            }
            catch (Exception ex)
            {
                // Once committed, a transaction's Connection is null, so an error raised after
                // Commit (in fillDetail or LIST) skips the rollback.
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Gives the picked sold row the reference and date now entered.</summary>
        public void MODIFY()
        {
            try
            {
                DataGridViewRow r = Picked();
                if (r.Cells["DcRefNo"].Value.ToString() == "") throw new Exception("Not Sold On Retail");
                // An empty reference would make the row read as unsold everywhere, so it is
                // refused.
                if (cbCustomer.Text.Trim() == "") throw new Exception("Enter Retail Customer / Ref No.");
                if (MessageBox.Show("Are you sure to Update ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRight("OpModify");
                // Only the reference and date change; quantities stay as they are.
                MisData.Exec(" Update tSaleDetailSerialOnRetail Set SalRefNo=?, SalRefDate=? " + Where,
                    new object[] { cbCustomer.Text.Trim(), dtpRefDate.Value.Date }.Concat(Key(r)).ToArray());
                MessageBox.Show("Updated Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                fillDetail();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Puts the picked sold row back among the unsold: into the unsold row of its product and serial, where there is one.</summary>
        public void DELETE()
        {
            OleDbTransaction tr = null;
            try
            {
                DataGridViewRow r = Picked();
                if (r.Cells["DcRefNo"].Value.ToString() == "") throw new Exception("Not Sold On Retail");
                if (MessageBox.Show("Are you sure to Delete Retail Sale ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRight("OpDelete");
                // Sample goes back into the pool along with the quantity. A sold row of 3 with
                // sample 1 returns 4.
                decimal back = Num(r.Cells["DcQty"].Value.ToString()) + Num(r.Cells["DcSample"].Value.ToString());
                object[] unsold = { cbInvoice.Text, r.Cells["DcPrdCode"].Value, r.Cells["DcSerialNo"].Value, "", Unsold, GeneralClass.CompID, GeneralClass.FnYrCode };
                // The unsold row's key is checked for before the transaction starts.
                bool merge = MisData.Query(" Select SalQty from tSaleDetailSerialOnRetail " + Where, unsold).Rows.Count > 0;
                tr = GeneralClass.con.BeginTransaction();
                // With an unsold row of 6, it becomes 10 and the sold row is removed. Without one,
                // the sold row itself becomes the unsold row with SalQty 4, sample 0 and date
                // 1900-01-01.
                if (merge)
                {
                    MisData.Exec(tr, " Update tSaleDetailSerialOnRetail Set SalQty=SalQty+? " + Where, new object[] { back }.Concat(unsold).ToArray());
                    MisData.Exec(tr, " Delete from tSaleDetailSerialOnRetail " + Where, Key(r));
                }
                else
                    MisData.Exec(tr, " Update tSaleDetailSerialOnRetail Set SalQty=?, SalSampleQty=0, SalRefNo='', SalRefDate=? " + Where,
                        new object[] { back, Unsold }.Concat(Key(r)).ToArray());
                tr.Commit();
                MessageBox.Show("Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                fillDetail();
                LIST();
            }
            catch (Exception ex)
            {
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>What is still unsold on retail, invoice by invoice.</summary>
        public void LIST()
        {
            // Sums SalQty of unsold rows per invoice, product and serial. Setting DataSource
            // replaces the grid's contents, and its columns come from the query's aliases.
            dgvList.DataSource = MisData.Query(" Select tSale.SalInvoiceNo as InvoiceNo, SalInvoiceDate as InvoiceDate, Party, Product, tSaleDetailSerialOnRetail.SerialNo, Sum(tSaleDetailSerialOnRetail.SalQty) as Unsold from tSaleDetailSerialOnRetail "
                + " Join tSale on tSale.SalInvoiceNo=tSaleDetailSerialOnRetail.SalInvoiceNo and tSale.CompId=tSaleDetailSerialOnRetail.CompId and tSale.FnYrCode=tSaleDetailSerialOnRetail.FnYrCode "
                + " Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode "
                + " Left Join mProduct on tSaleDetailSerialOnRetail.SalPrdCode=mProduct.PrdCode and mProduct.CompId=tSale.CompId "
                + " Where tSale.CompId=? and tSale.FnYrCode=? and SalRefNo='' "
                + " Group By tSale.SalInvoiceNo, SalInvoiceDate, Party, Product, tSaleDetailSerialOnRetail.SerialNo Order By SalInvoiceDate, tSale.SalInvoiceNo ",
                GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        public void SHOW()
        {
            // Same as LIST.
            LIST();
        }

        public void PRINT()
        {
        }

        public void CLOSE()
        {
            // Reached from Ctrl+X.
            this.Close();
        }
    }
}
