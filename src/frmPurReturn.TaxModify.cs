/*
 * Removes every party-ledger, tax and excise row stored for the purchase return numbered in
 * txtPurRetNo, under the current company and financial year, before calling the matching save
 * routine. ProdWiseTaxModify and BillWiseTaxModify run the same seven deletes in the same order,
 * but the product-wise one matches excise and cess ledger types by prefix while the bill-wise one
 * matches them exactly. Both commands enlist in OlTrSave, so that transaction must already be open
 * on GeneralClass.con before either runs. Both also overwrite the form's AcTranType and SQL fields
 * as they go.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmPurReturn : Form, ICommon
    {
        private static float excT = 0f;
        private static float excTo = 0f;

        /// <summary>
        /// OleDb binds "?" markers by position, not by name, so values must be passed in the order
        /// their markers appear in CommandText. Clearing first lets one command be reused across
        /// statements. A null value is bound as an empty string.
        /// </summary>
        private static void SetDeleteParams(OleDbCommand command, params string[] values)
        {
            command.Parameters.Clear();
            foreach (string value in values)
            {
                command.Parameters.AddWithValue("?", value ?? string.Empty);
            }
        }

        /// <summary>
        /// Deletes by transaction number, company and year, then calls ProdWiseTaxSave; it does not
        /// commit or roll back itself.
        /// </summary>
        private void ProdWiseTaxModify()
        {
            OleDbCommand oCom11 = new OleDbCommand();
            oCom11.Connection = GeneralClass.con;
            oCom11.Transaction = OlTrSave;


            AcTranType = "Pur/Ret Amount";
            // Amount and tax ledger rows are matched on their exact type text.
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            AcTranType = "Pur/Ret Tax";
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            AcTranType = "Pur/Ret Excise ";
            // The appended "%" makes this a prefix match, so every ledger type beginning with
            // "Pur/Ret Excise " is deleted, not just one.
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            // This prefix does not cover the "Pur/Ret HE Cess on " types, because those begin
            // differently, so they need their own delete below.
            AcTranType = "Pur/Ret Cess on";
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            AcTranType = "Pur/Ret HE Cess on ";
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType like ? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType + "%", GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            // The tax and excise detail tables are keyed by PrtPurRetNo instead of PLTranNo and
            // take no type filter, so this command binds only three values.
            SQL = " Delete from tTaxPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            SQL = " Delete from tExcPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            ProdWiseTaxSave();
        }
        /// <summary>
        /// Same delete sequence as ProdWiseTaxModify, ending with BillWiseTaxSave.
        /// </summary>
        private void BillWiseTaxModify()
        {
            OleDbCommand oCom11 = new OleDbCommand();
            oCom11.Connection = GeneralClass.con;
            oCom11.Transaction = OlTrSave;


            AcTranType = "Pur/Ret Amount";
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            AcTranType = "Pur/Ret Tax";
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();
            
            AcTranType = "Pur/Ret Excise ";
            // Unlike the product-wise path, excise and cess rows are matched with "=", so only
            // rows whose type equals this text, trailing space included, are removed.
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            AcTranType = "Pur/Ret Cess ";
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            AcTranType = "Pur/Ret HE Cess ";
            SQL = " Delete from tPartyLedger where PLTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

            SQL = " Delete from tTaxPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

           

            SQL = " Delete from tExcPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
            oCom11.CommandText = SQL;
            SetDeleteParams(oCom11, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            oCom11.ExecuteNonQuery();

           

            BillWiseTaxSave();
        }
    }
}
