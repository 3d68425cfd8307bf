/*
 * Rewrites the tax, excise and party-ledger rows of an existing purchase return by deleting them
 * and then calling the matching save routine to insert them again. There are three paths: challan
 * rows, product-wise tax and bill-wise tax. Each path builds one command on GeneralClass.con
 * inside the shared OlTrSave transaction, so that transaction must already be open. Every delete
 * is keyed by txtPurRetNo.Text, GeneralClass.CompID and GeneralClass.FnYrCode, and SetDeleteParams
 * rebinds the positional parameters before each statement.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;


using System.Media;
namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form, ICommon
    {

    
        /// <summary>
        /// Clears the challan-level tax and excise rows, which are keyed by PrcPurRetNo, before
        /// SaveProdWiseTaxExcChallan writes them again.
        /// </summary>
        private void ModifyProdWiseTaxExcChallan()
        {
            OleDbCommand SqlCmd = new OleDbCommand();
            SqlCmd.Connection = GeneralClass.con;
            // An OleDb command on a connection with a pending local transaction must carry that
            // transaction. This also puts the deletes in the same unit of work as the save that
            // follows.
            SqlCmd.Transaction = OlTrSave;

            SQL = " Delete from tTaxPurRetCh Where PrcPurRetNo=? and CompId=? and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            // OleDb binds parameters by position, not by name, so the values are passed in the
            // same order as the ? placeholders.
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();

            SQL = " Delete from tExcPurRetCh Where PrcPurRetNo=? and CompId=? and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();



            SaveProdWiseTaxExcChallan();
        }

        private void ProdWiseTaxModify()
        {
            OleDbCommand SqlCmd = new OleDbCommand();
            SqlCmd.Connection = GeneralClass.con;
            SqlCmd.Transaction = OlTrSave;

            // AcTranType is a form field that each ledger delete overwrites. After this method it
            // holds the last prefix set below.
            AcTranType = "Pur/Ret Amount";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();

            AcTranType = "Pur/Ret Tax";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();


            // The trailing space plus the appended % makes this a prefix match, so every ledger
            // type that starts with this text is removed in one statement.
            AcTranType = "Pur/Ret Excise ";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();

            // "Pur/Ret HE Cess on" does not start with this text, so this pattern leaves HE Cess
            // rows for the next delete.
            AcTranType = "Pur/Ret Cess on";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();

            AcTranType = "Pur/Ret HE Cess on ";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();



            // Header tax rows use the PrtPurRetNo column, not the PrcPurRetNo column used by the
            // challan tables.
            SQL = " Delete from tTaxPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();

            SQL = " Delete from tExcPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();



            // The save is reached only if every delete succeeds. An exception from ExecuteNonQuery
            // leaves the method before any re-insert.
            ProdWiseTaxSave();
        }




        /// <summary>
        /// Clears the same ledger and header tables as ProdWiseTaxModify, then calls
        /// BillWiseTaxSave. Here the ledger types are compared with = instead of LIKE.
        /// </summary>
        private void BillWiseTaxModify()
        {
            OleDbCommand SqlCmd = new OleDbCommand();
            SqlCmd.Connection = GeneralClass.con;
            SqlCmd.Transaction = OlTrSave;

           
            AcTranType = "Pur/Ret Amount";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();

            AcTranType = "Pur/Ret Tax";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();


            // This is an exact match, trailing space included, so only rows whose type is exactly
            // "Pur/Ret Excise " are deleted.
            AcTranType = "Pur/Ret Excise ";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();

            AcTranType = "Pur/Ret Cess ";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();

            AcTranType = "Pur/Ret HE Cess ";

            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();



            SQL = " Delete from tTaxPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();

            SQL = " Delete from tExcPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
            SqlCmd.CommandText = SQL;
            SetDeleteParams(SqlCmd, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            SqlCmd.ExecuteNonQuery();



            // Rebuilds the bill-wise ledger and tax rows within the same transaction.
            BillWiseTaxSave();
        }

        /// <summary>
        /// Rebinds the command's parameters from the values, one "?" each, in the order given. A
        /// null value becomes DBNull.Value. For example, (no, "Pur/Ret Tax", comp, yr) yields four
        /// parameters that fill PLTranNo, PlTranType, CompId and FnYrCode.
        /// </summary>
        private static void SetDeleteParams(OleDbCommand cmd, params object[] values)
        {
            // The same command is reused for every delete. Without clearing, a second three-value
            // call would leave six parameters against three placeholders.
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            }
        }




    }
}
