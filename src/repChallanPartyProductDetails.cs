using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repChallanPartyProductDetails.rpt. Used by RptMasters.
    /// </summary>
    public class repChallanPartyProductDetails : ReportClass
    {
		#region Constructors
		
		public repChallanPartyProductDetails()
		{
            Database.Tables[0].Name = "rPartyProductDetail"; // the table the layout reads (frmSaleChallanProductDetails fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repChallanPartyProductDetails.rpt";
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
                return "DRATAVIO.repChallanPartyProductDetails.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
