/*
 * Writes a zero-amount debit opening balance for one ledger code into mOpLedger and a matching
 * "Opening" row in tPartyLedger, dated to the start of a financial year. Each method first reads
 * the highest existing opening code and derives the next "OPL" code from it. It then opens a
 * transaction on the shared GeneralClass.con, keeps it in the OlTrSave field, and runs both
 * inserts through one command. On any exception it shows a message box and rolls back, so neither
 * row is kept. The connection must already be open, and GeneralClass.CompID and FnYrCode must
 * already be set.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
//***********************************************
namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        //***************************************
        void SaveZeroOpening2019(string LdgCd)
        {
            // Holds the numeric part of the new code; the starting 1 is replaced whenever the
            // query returns a row.
            float OpCtr = 1;
            // right(...,5) keeps the last five characters of the greatest code, e.g. "OPL10007"
            // gives "10007".
            string strOpLed = "Select right(max(OplCode),5) from mOpLedger";
            OleDbDataReader dr = new OleDbCommand(strOpLed, GeneralClass.con) { CommandType = CommandType.Text }.ExecuteReader();

            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // An empty table makes max() NULL, so numbering starts at 10001 and the first
                    // code is "OPL10001".
                    if (dr.IsDBNull(0))
                    {
                        OpCtr = 10001;
                    }
                    else
                    {
                        // With "10007" read back, the counter becomes 10008 and the code becomes
                        // "OPL10008".
                        OpCtr = Convert.ToSingle(dr.GetValue(0).ToString());
                        OpCtr++;
                    }
                }
            }
            // The reader is closed before the transaction begins, which frees the connection for
            // the insert commands.
            dr.Close();
            string OpCode;
            // The code is built before the transaction, so it is taken from data read outside it.
            OpCode = "OPL" + OpCtr.ToString();
            string vdt = "2019-04-01";

            try
            {
                // Clearing the shared field first means the rollback in the catch only runs when
                // BeginTransaction has succeeded.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                // Every command on this connection must be enlisted in the open transaction, or it
                // will fail.
                cmd.Transaction = OlTrSave;

                decimal Amt = 0;
                string crdr = "Dr";
                // The ? markers are bound by position, not by name, so the parameters must be
                // added as CompID, LdgCode, FnYrCode.
                SQL = " Insert into mOpLedger values (?,'" + OpCode + "',?," + Amt + ", '" + crdr + "','" + vdt + "',? )";
                cmd.CommandText = SQL;
                // These three parameters stay on the command and fill the three ? markers of the
                // tPartyLedger insert below as well.
                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@LdgCode", LdgCd);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                //****************************************
                //Insert to Main Account - Party Ledger
                if (crdr == "Dr")
                {
                    // The Dr form puts Amt in the last amount column and zero in the one before
                    // it.
                    SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'" + 0 + "', '" + 0 + "','" + OpCode + "','" + vdt + "'," + Convert.ToInt32(0) + "," + Convert.ToDecimal(0) + ","
                        + Convert.ToDecimal(0) + ", " + Amt + ",?)";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                else if (crdr == "Cr")
                {
                    // The Cr form swaps those two columns, putting Amt before the trailing zero.
                    SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'" + 0 + "', '" + 0 + "','" + OpCode + "','" + vdt + "', " + Convert.ToInt32(0) + "," + Convert.ToDecimal(0)
                        + ", " + Amt + "," + Convert.ToDecimal(0) + ",?)";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }

                // Committing here makes both inserts permanent together.
                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller cannot tell whether the opening was
                // saved.
                MessageBox.Show(ex.Message, "Error in Opening Saving 2 ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (OlTrSave != null)
                    OlTrSave.Rollback();
            }
        }
        //******************************************
        void SaveZeroOpening2020(string LdgCd)
        {
            // This does the same as SaveZeroOpening2019, but dates the opening entry to the following year.
            float OpCtr = 1;
            // Numbering is shared with the 2019 method because both read the same table, so
            // calling one after the other gives consecutive codes.
            string strOpLed = "Select right(max(OplCode),5) from mOpLedger";
            OleDbDataReader dr = new OleDbCommand(strOpLed, GeneralClass.con) { CommandType = CommandType.Text }.ExecuteReader();

            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    if (dr.IsDBNull(0))
                    {
                        OpCtr = 10001;
                    }
                    else
                    {
                        OpCtr = Convert.ToSingle(dr.GetValue(0).ToString());
                        OpCtr++;
                    }
                }
            }
            dr.Close();
            string OpCode;
            OpCode = "OPL" + OpCtr.ToString();
            // This date is the only value that differs from the 2019 method, and it is embedded in
            // both inserts.
            string vdt = "2020-04-01";

            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                decimal Amt = 0;
                string crdr = "Dr";
                SQL = " Insert into mOpLedger values (?,'" + OpCode + "',?," + Amt + ", '" + crdr + "','" + vdt + "',? )";
                cmd.CommandText = SQL;
                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@LdgCode", LdgCd);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                //****************************************
                //Insert to Main Account - Party Ledger
                if (crdr == "Dr")
                {
                    // Reuses the parameters already added for the mOpLedger insert.
                    SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'" + 0 + "', '" + 0 + "','" + OpCode + "','" + vdt + "'," + Convert.ToInt32(0) + "," + Convert.ToDecimal(0) + ","
                        + Convert.ToDecimal(0) + ", " + Amt + ",?)";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                else if (crdr == "Cr")
                {
                    SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'" + 0 + "', '" + 0 + "','" + OpCode + "','" + vdt + "', " + Convert.ToInt32(0) + "," + Convert.ToDecimal(0)
                        + ", " + Amt + "," + Convert.ToDecimal(0) + ",?)";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }

                // Commits the opening entry and its party-ledger row together.
                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error in Opening Saving 2 ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (OlTrSave != null)
                    OlTrSave.Rollback();
            }
        }
    }
}
