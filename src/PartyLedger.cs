using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout PartyLedger.rpt. Used by RptPartyLedger.
    /// </summary>
    public class PartyLedger : ReportClass
    {
		#region Constructors
		
		public PartyLedger()
		{
            Database.Tables[0].Name = "rParLedg"; // the table the layout reads (frmPartyLedgerIntrest fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "PartyLedger.rpt";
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
                return "DRATAVIO.PartyLedger.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
