using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Update › Voucher Serialization: renumbers a voucher type's vouchers of the year in
    /// date order, from the series' starting number with no gaps, as the voucher screen numbers
    /// them (serial, then makeSeries of the type's mSeries row). The new number goes everywhere
    /// the voucher screen wrote the old one: the voucher and its lines (and tax lines of notes),
    /// the party ledger, the bill adjustments, the bank reconciliation and the log (tRansact,
    /// where the number is kept encrypted), in one transaction.
    /// </summary>
    public partial class frmAutoSerialization : Form, ICommon
    {
        /// <summary>Per voucher type: header table, serial, number and date columns, line table, tax-line table.</summary>
        static readonly Dictionary<string, string[]> Kinds = new Dictionary<string, string[]>
        {
            { "Receipt", new[] { "vReceipt", "RecSno", "RecNo", "RecDate", "vRecDetail", "" } },
            { "Receipt (Other)", new[] { "vReceiptOther", "RecOtSno", "RecOtNo", "RecOtDate", "vRecOtherDetail", "" } },
            { "Payment", new[] { "vPayment", "PaySno", "PayNo", "PayDate", "vPayDetail", "" } },
            { "Contra", new[] { "vContra", "ConSno", "ConNo", "ConDate", "vConDetail", "" } },
            { "Journal", new[] { "vJournal", "JorSno", "JorNo", "JorDate", "vJorDetail", "" } },
            { "Debit Note", new[] { "vDebitNote", "DnSno", "DnNo", "DnDate", "vDrNoteDetail", "tTaxDebitNote" } },
            { "Credit Note", new[] { "vCreditNote", "CnSno", "CnNo", "CnDate", "vCrNoteDetail", "tTaxCreditNote" } },
        };

        public frmAutoSerialization()
        {
            InitializeComponent();
        }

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

        private void frmAutoSerialization_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        public void RefreshForm()
        {
            cbVoucherType.SelectedIndex = -1;
            dgvList.Rows.Clear();
        }

        /// <summary>The ledger and log types a voucher table's vouchers are saved under.</summary>
        private string[] TranTypes()
        {
            return cbVoucherType.Text == "Journal" ? new[] { "Journal", "Journal (Tax Adjustment)" } : new[] { cbVoucherType.Text };
        }

        /// <summary>Lists the type's vouchers of the year by date with their present and new numbers.</summary>
        private void fillVouchers()
        {
            dgvList.Rows.Clear();
            if (!Kinds.ContainsKey(cbVoucherType.Text)) return;
            string[] k = Kinds[cbVoucherType.Text];
            DataTable series = MisData.Query(" Select Prefix, Suffix, Digit, [Starting] from mSeries Where Type=? and CompId=? and FnYrCode=? ",
                cbVoucherType.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            if (series.Rows.Count == 0)
            {
                MessageBox.Show("Series Not Created", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = MisData.Query(" Select " + k[2] + ", " + k[3] + " from " + k[0] + " Where CompId=? and FnYrCode=? Order By " + k[3] + ", " + k[1],
                GeneralClass.CompID, GeneralClass.FnYrCode);
            int sno = Convert.ToInt32(series.Rows[0][3]);
            foreach (DataRow r in dt.Rows)
            {
                dgvList.Rows.Add(dgvList.Rows.Count + 1, Convert.ToDateTime(r[1]).ToString("dd/MM/yyyy"), r[0].ToString(),
                    GeneralClass.makeSeries(series.Rows[0][0].ToString(), series.Rows[0][1].ToString(), series.Rows[0][2].ToString(), sno), sno);
                sno++;
            }
        }

        private void cbVoucherType_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillVouchers();
        }

        /// <summary>Gives the voucher numbered from the number to, in every table that holds it.</summary>
        private void Renumber(OleDbTransaction tr, string from, string to)
        {
            string[] k = Kinds[cbVoucherType.Text];
            object[] key = { to, from, GeneralClass.CompID, GeneralClass.FnYrCode };
            MisData.Exec(tr, " Update " + k[0] + " Set " + k[2] + "=? Where " + k[2] + "=? and CompId=? and FnYrCode=? ", key);
            MisData.Exec(tr, " Update " + k[4] + " Set " + k[2] + "=? Where " + k[2] + "=? and CompId=? and FnYrCode=? ", key);
            if (k[5] != "")
                MisData.Exec(tr, " Update " + k[5] + " Set " + k[2] + "=? Where " + k[2] + "=? and CompId=? and FnYrCode=? ", key);
            foreach (string type in TranTypes())
            {
                MisData.Exec(tr, " Update tPartyLedger Set PLInvoiceNo=?, PLTranNo=? Where PLTranNo=? and PLTranType=? and CompId=? and FnYrCode=? ",
                    to, to, from, type, GeneralClass.CompID, GeneralClass.FnYrCode);
                MisData.Exec(tr, " Update tParLedgBillAdjust Set PlaTranNo=? Where PlaTranNo=? and PlaTranType=? and CompId=? and FnYrCode=? ",
                    to, from, type, GeneralClass.CompID, GeneralClass.FnYrCode);
                MisData.Exec(tr, " Update tBankReconciliation Set BrTranNo=? Where BrTranNo=? and BrTranType=? and CompId=? and FnYrCode=? ",
                    to, from, type, GeneralClass.CompID, GeneralClass.FnYrCode);
                // The log keeps each value encrypted on its own, and the same text always
                // encrypts alike, so the row is found by the encrypted number and type.
                MisData.Exec(tr, " Update tRansact Set TranNo=? Where TranNo=? and TranType=? and CompId=? and FnYrCode=? ",
                    CryptorEngine.Encrypt(to, true), CryptorEngine.Encrypt(from, true), CryptorEngine.Encrypt(type, true), GeneralClass.CompID, GeneralClass.FnYrCode);
            }
        }

        /// <summary>
        /// Renumbers the listed vouchers in one transaction: each first to a number no voucher
        /// has, then to its new number and serial, so no new number meets an old one on the way.
        /// </summary>
        public void SAVE()
        {
            OleDbTransaction tr = null;
            try
            {
                if (dgvList.Rows.Count == 0)
                {
                    MessageBox.Show("No Vouchers For Process", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (MessageBox.Show("Are you sure to Renumber All " + cbVoucherType.Text + " Vouchers ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow authDet = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    if (Convert.ToBoolean(authDet["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                }
                string[] k = Kinds[cbVoucherType.Text];
                tr = GeneralClass.con.BeginTransaction();
                for (int i = 0; i < dgvList.Rows.Count; i++)
                    Renumber(tr, dgvList.Rows[i].Cells["DcOldNo"].Value.ToString(), "#" + i);
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    Renumber(tr, "#" + i, dgvList.Rows[i].Cells["DcNewNo"].Value.ToString());
                    MisData.Exec(tr, " Update " + k[0] + " Set " + k[1] + "=? Where " + k[2] + "=? and CompId=? and FnYrCode=? ",
                        dgvList.Rows[i].Cells["DcSno"].Value, dgvList.Rows[i].Cells["DcNewNo"].Value.ToString(), GeneralClass.CompID, GeneralClass.FnYrCode);
                }
                tr.Commit();
                MessageBox.Show("Successfully Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                fillVouchers();
            }
            catch (Exception err)
            {
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(err.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnProceed_Click(object sender, EventArgs e)
        {
            SAVE();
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
    }
}
