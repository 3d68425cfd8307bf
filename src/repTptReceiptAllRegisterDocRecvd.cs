using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptReceiptAllRegisterDocRecvd.rpt. Used by RptMasters.
    /// </summary>
    public class repTptReceiptAllRegisterDocRecvd : ReportClass
    {
		#region Constructors
		
		public repTptReceiptAllRegisterDocRecvd()
		{
            Database.Tables[0].Name = "rTransactionDetailReport"; // the table the layout reads (frmAccountReports fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptReceiptAllRegisterDocRecvd.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptReceiptAllRegisterDocRecvd.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
