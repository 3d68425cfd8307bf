using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repDateWisePurchase.rpt. Used by RptMasters.
    /// </summary>
    public class repDateWisePurchase : ReportClass
    {
		#region Constructors
		
		public repDateWisePurchase()
		{
            Database.Tables[0].Name = "rDateWisePurchase"; // the table the layout reads (frmDateWisePurchase fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repDateWisePurchase.rpt";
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
                return "DRATAVIO.repDateWisePurchase.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
