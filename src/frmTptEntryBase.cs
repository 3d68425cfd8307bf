using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// What the transport delivery, document and register screens share: the toolbar's ICommon
    /// actions (each screen overrides those it offers), their shortcut keys, the user rights check
    /// of the models, parameterised queries on the program's connection (inside the save's
    /// transaction while one is open), the next number of a series and the ledger postings.
    /// </summary>
    public class frmTptEntryBase : Form, ICommon
    {
        protected string SQL = String.Empty;
        protected OleDbTransaction OlTrSave;

        public virtual void SAVE() { }
        public virtual void RefreshForm() { }
        public virtual void MODIFY() { }
        public virtual void DELETE() { }
        public virtual void LIST() { }
        public virtual void SHOW() { }
        public virtual void PRINT() { }
        public virtual void CLOSE()
        {
            this.Close();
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

        /// <summary>
        /// A user other than ADMIN needs the option (OpSave, OpModify, OpDelete, OpPrint, OpShow)
        /// in this form's row of his rights; Single throws when the row is missing.
        /// </summary>
        protected void CheckRights(string option)
        {
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                if (!Convert.ToBoolean(dr[option]))
                    throw new Exception("You Are Not Authorised To Use This Option");
            }
        }

        private OleDbCommand Command(string SQL1, object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            cmd.Transaction = OlTrSave;
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            return cmd;
        }

        protected DataTable SelectionQuery(string SQL1, params object[] values)
        {
            DataTable dt = new DataTable();
            new OleDbDataAdapter(Command(SQL1, values)).Fill(dt);
            return dt;
        }

        protected void InsUpDeleCall(string SQL1, params object[] values)
        {
            Command(SQL1, values).ExecuteNonQuery();
        }

        /// <summary>The first value the query gives, or "" when it gives none.</summary>
        protected string FindValue(string SQL1, params object[] values)
        {
            DataTable dt = SelectionQuery(SQL1, values);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// The next number of a series: the prefix and one more than the highest number after it
        /// among the numbers the query lists (MR-1, MR-2 … gives MR-3; none gives MR-1).
        /// </summary>
        protected string NextNo(string prefix, string SQL1, params object[] values)
        {
            int max = 0, n;
            foreach (DataRow r in SelectionQuery(SQL1, values).Rows)
            {
                string no = r[0].ToString();
                if (no.StartsWith(prefix) && int.TryParse(no.Substring(prefix.Length), out n) && n > max) max = n;
            }
            return prefix + (max + 1);
        }

        /// <summary>Runs the statements of a save, modify or delete in one transaction.</summary>
        protected void InTransaction(Action work)
        {
            OlTrSave = GeneralClass.con.BeginTransaction();
            try
            {
                work();
                OlTrSave.Commit();
            }
            catch
            {
                OlTrSave.Rollback();
                throw;
            }
            finally
            {
                OlTrSave = null;
            }
        }

        /// <summary>
        /// A row of the party ledger, named as the sale bill posts it: a bill to a party in
        /// PLsTotal, other amounts as a debit or a credit.
        /// </summary>
        protected void PostLedger(string tranType, string ldgCode, string tranNo, DateTime date, decimal sTotal, decimal debit, decimal credit)
        {
            InsUpDeleCall(" Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) " +
                          " values (?, ?, ?, ?, '0', ?, ?, 0, ?, ?, ?, ?) ",
                          GeneralClass.CompID, tranType, ldgCode, tranNo, tranNo, date.Date, sTotal, credit, debit, GeneralClass.FnYrCode);
        }

        /// <summary>The open bill of a "Bill By Bill" party, as the bill-by-bill screens read it.</summary>
        protected void PostBill(string tranType, string ldgCode, string billNo, DateTime date, decimal amount)
        {
            DataTable dt = SelectionQuery(" Select BalanceType, CrDays from mLedger Where LdgCode=? ", ldgCode);
            if (dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "Bill By Bill") return;
            DateTime due = date.Date.AddDays(Convert.ToDouble(Dec(dt.Rows[0][1])));
            InsUpDeleCall(" Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaInwardNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaNarration, PlaRefType, PlaInvoiceDate, FnYrCode, PlaBillAmt, PlaDueDate) " +
                          " values (?, ?, ?, ?, '0', ?, ?, 0, ?, ?, ' ', ?, ?, ?, ?) ",
                          GeneralClass.CompID, tranType, ldgCode, billNo, billNo, date.Date, amount, billNo + " Dt. " + date.ToString("d-M-yyyy"), date.Date, GeneralClass.FnYrCode, amount, due);
        }

        /// <summary>Takes back what PostLedger and PostBill wrote for a number.</summary>
        protected void UnpostLedger(string tranType, string tranNo)
        {
            InsUpDeleCall(" Delete from tPartyLedger Where PLTranType=? and PLTranNo=? and CompId=? and FnYrCode=? ", tranType, tranNo, GeneralClass.CompID, GeneralClass.FnYrCode);
            InsUpDeleCall(" Delete from tParLedgBillAdjust Where PlaTranType=? and PlaTranNo=? and CompId=? and FnYrCode=? ", tranType, tranNo, GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        protected static decimal Dec(object value)
        {
            decimal d;
            return decimal.TryParse(Convert.ToString(value), out d) ? d : 0;
        }

        /// <summary>Opens a viewer the way the siblings do: its selector is set before.</summary>
        protected void OpenViewer(Form viewer)
        {
            viewer.MdiParent = this.MdiParent;
            viewer.Show();
        }
    }
}
