using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repCompProductPartyWiseSale.rpt. Used by RptMasters.
    /// </summary>
    public class repCompProductPartyWiseSale : ReportClass
    {
		#region Constructors
		
		public repCompProductPartyWiseSale()
		{
            Database.Tables[0].Name = "rCompProductPartySale"; // the table the layout reads (frmCompanyWiseSaleReport fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repCompProductPartyWiseSale.rpt";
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
                return "DRATAVIO.repCompProductPartyWiseSale.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
