using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repCashBankLedger.rpt. Used by RptMasters.
    /// </summary>
    public class repCashBankLedger : ReportClass
    {
		#region Constructors
		
		public repCashBankLedger()
		{
            Database.Tables[0].Name = "rCashLedg"; // the table the layout reads (frmCashBankLedger fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repCashBankLedger.rpt";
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
                return "DRATAVIO.repCashBankLedger.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
