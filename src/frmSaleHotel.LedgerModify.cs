using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleHotel : Form, ICommon
    {
        private void ParLedMODIFY()   
        {
            //======  Party Ledger Start   === 
            AcTranType = "Sale";
            bool rowExists = true;
            string cmdtxtpl, Cptycode, Cmisccode;

            string BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + CodeParty + "' ", "mLedger");
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                cmdtxtpl = "Select PLaTranType from tParLedgBillAdjust where PLaTranType='" + AcTranType + "' and PLaTranNo='" + txtInvoice.Text.Trim() + "' and CompId='" + GeneralClass.CompID + "' ";
                rowExists = GeneralClass.DataCheck(cmdtxtpl);
                if (rowExists == false)
                {
                    SQL = " Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaInwardNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaNarration, PlaRefType, PlaInvoiceDate, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                        AcTranType + "','" + CodeParty + "','" + txtInvoice.Text.Trim() + "', '" + 0 + "','" + txtInvoice.Text.Trim() + "','" + 
                        DateInvoice + "'," + 0.00 + "," + txtGrand.Text + ", '" 
                         + txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tParLedgBillAdjust set PlaLdgCode='" + CodeParty + "'" +
                    ", PlaTranDate='" + DateInvoice + "',PlaDebit=" + txtGrand.Text + ", PlaNarration='" + txtInvoice.Text 
                    + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year 
                    + "'  Where PlaTranNo='" + txtInvoice.Text.Trim() + "' and PlaTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                    InsUpDeleCall(SQL);
                }
            }
            //======= Disc on sale ========
            AcTranType = "Disc on Sale";

            rowExists = true;
            cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranType='" + AcTranType + "' and PLTranNo='" + txtInvoice.Text.Trim() + "' and CompId='" + GeneralClass.CompID + "' ";
            rowExists = GeneralClass.DataCheck(cmdtxtpl);
            if (rowExists == false)
            {
                Cptycode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='DISCOUNT A/C' ", "mLedger");
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                    AcTranType + "','" + Cptycode + "','" + txtInvoice.Text.Trim() + "', '" + 0 + 
                    "','" + txtInvoice.Text.Trim() + "','" + DateInvoice + "'," + 0.00 + "," + 
                    0.00 + "," + txtDiscountBill.Text + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            }
            else
            {
                Cptycode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='DISCOUNT A/C' ",
                                                 "mLedger");
                SQL = " Update tPartyLedger Set PLLdgCode='" + Cptycode + "', PLInvoiceNo='" + 
                    txtInvoice.Text.Trim() + "', PLTranDate='" + DateInvoice + "', PLCredit=" + 
                    txtDiscountBill.Text + " Where PLTranNo='" + txtInvoice.Text.Trim() + 
                    "' and PLTranType='" + AcTranType + "' ";
                InsUpDeleCall(SQL);
            }
            //======= End Disc on Sale ===========
            //=========  ROundOff ============
            AcTranType = "Round Off";

            rowExists = true;
            cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranType='" + AcTranType + "' and PLTranNo='" + txtInvoice.Text.Trim() + "' and CompId='" + GeneralClass.CompID + "' ";
            rowExists = GeneralClass.DataCheck(cmdtxtpl);
            if (rowExists == false)
            {
                Cmisccode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='ROUND OFF A/C' ", "mLedger");
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                    AcTranType + "','" + Cmisccode + "','" + txtInvoice.Text.Trim() + 
                    "', '" + 0 + "','" + txtInvoice.Text.Trim() + "','" + DateInvoice + "'," + 
                    0.00 + "," + 0.00 + "," + txtRound.Text + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            }
            else
            {
                Cmisccode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='ROUND OFF A/C' ", "mLedger");
                SQL = " Update tPartyLedger Set PLLdgCode='" + Cmisccode + "', PLInvoiceNo='" +
                      txtInvoice.Text.Trim() + "', PLTranDate='" + DateInvoice + "', PLCredit=" + txtRound.Text + " Where PLTranNo='" + txtInvoice.Text.Trim() + "' and PLTranType='" + AcTranType + "' ";
                InsUpDeleCall(SQL);
            }
            //==========  Sale ==============
            AcTranType = "Sale";
            SQL = " Update tPartyLedger Set PLTranType='" + AcTranType + "', PLLdgCode='" + 
                CodeParty + "', PLInvoiceNo='" + txtInvoice.Text + "', PLInwardNo='" + 0 + 
                "',  PLTranDate='" + DateInvoice + "', PLsTotal=" + txtGrand.Text + 
                " Where PLTranNo='" + txtInvoice.Text + "' and PLTranType='" + AcTranType + 
                "' and CompId='" + GeneralClass.CompID + "' ";
            InsUpDeleCall(SQL);
            //========= Freight (Sale) ========
            AcTranType = "Freight (Sale)";
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranNo='" + txtInvoice.Text + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                rowExists = GeneralClass.DataCheck(cmdtxtpl);
                if (rowExists == false)
                {
                    AcTranType = "Freight (Sale)";
                    SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                        AcTranType + "','" + FreightCode + "','" + txtInvoice.Text + "', '" + 
                        0 + "','" + txtInvoice.Text + "','" + DateInvoice + "'," + 0.00 + "," + 
                        0.00 + "," + txtFreight.Text + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tPartyLedger Set PLLdgCode='" + FreightCode + "', PLInvoiceNo='" + 
                        txtInvoice.Text + "', PLTranDate='" + DateInvoice + "', PLCredit=" + 
                        txtFreight.Text + " Where PLTranNo='" + txtInvoice.Text + "' and PLTranType='" + 
                        AcTranType + "' ";
                    InsUpDeleCall(SQL);
                }
            }
            else
            {
                SQL = " Delete from tPartyLedger where PLTranNo='" + txtInvoice.Text + "' and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                InsUpDeleCall(SQL);
            }
            //=================  Other (Sale)   ===================
            AcTranType = "Other (Sale)";
            if (cbOther.Text != "" && Convert.ToDecimal(txtOther.Text) > 0)
            {
                cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranNo='" + txtInvoice.Text + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                rowExists = GeneralClass.DataCheck(cmdtxtpl);
                if (rowExists == false)
                {
                    SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                        AcTranType + "','" + OtherCode + "','" + txtInvoice.Text + "',  '" + 0 + 
                        "','" + txtInvoice.Text + "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + 
                        "," + txtOther.Text + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tPartyLedger Set PLLdgCode='" + OtherCode + "', PLInvoiceNo='" + 
                        txtInvoice.Text + "', PLTranDate='" + DateInvoice + "',  PLCredit=" + 
                        txtOther.Text + "  Where PLTranNo='" + txtInvoice.Text + "' and PLTranType='" + 
                        AcTranType + "' ";
                    InsUpDeleCall(SQL);
                }
            }
            else
            {
                SQL = " Delete from tPartyLedger where PLTranNo='" + txtInvoice.Text + "' and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                InsUpDeleCall(SQL);
            }
            //=================  Misc(Sale)   ===================
            AcTranType="Misc (Sale)";
            if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) > 0)
            {
                cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranNo='" + txtInvoice.Text + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                rowExists = GeneralClass.DataCheck(cmdtxtpl);
                if (rowExists == false)
                {
                    SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                        AcTranType + "','" + MiscCode + "','" + txtInvoice.Text + "', '" + 0 + 
                        "','" + txtInvoice.Text + "','" + DateInvoice + "'," + 0.00 + "," + 
                        0.00 + "," + txtMisc.Text + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tPartyLedger Set PLLdgCode='" + MiscCode + "', PLInvoiceNo='" + 
                        txtInvoice.Text + "', PLTranDate='" + DateInvoice + "',  PLCredit=" + txtMisc.Text + 
                        " Where PLTranNo='" + txtInvoice.Text + "' and PLTranType='" + AcTranType + "' ";
                    InsUpDeleCall(SQL);
                }
            }
            else
            {
                SQL = " Delete from tPartyLedger where PLTranNo='" + txtInvoice.Text + "' and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                InsUpDeleCall(SQL);
            }
            //=============== End ===================
            //======  Party Ledger End   === 
        }
      }
}
