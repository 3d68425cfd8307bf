/*
 * Exposes the embedded layout repPartyWiseHsnWiseSaleDetail.rpt as a ReportClass subclass. Its
 * constructor renames nothing, so the table names stored in the .rpt are the ones used.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repPartyWiseHsnWiseSaleDetail.rpt. Used by RptSale.
    /// </summary>
    public class repPartyWiseHsnWiseSaleDetail : ReportClass
    {
		#region Constructors
		
		public repPartyWiseHsnWiseSaleDetail()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repPartyWiseHsnWiseSaleDetail.rpt";
            }
            // Assignments are ignored, so the name stays constant for the life of the instance.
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
                // Must match the embedded resource path: the namespace prefix followed by
                // ResourceName.
                return "DRATAVIO.repPartyWiseHsnWiseSaleDetail.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
