/*
 * Ties a Crystal Reports ReportClass to the SaleOrgOnLetter.rpt layout by naming it through three
 * overridden properties; every setter discards its value, so the names cannot be changed at run
 * time.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleOrgOnLetter.rpt. Used by RptSale.
    /// </summary>
    public class SaleOrgOnLetter : ReportClass
    {
		#region Constructors
		
		public SaleOrgOnLetter()
		{
		}
		#endregion

		#region Overrides
        /// <summary>
        /// Short layout name; any assignment is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "SaleOrgOnLetter.rpt";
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

        /// <summary>
        /// Must match the manifest name under which SaleOrgOnLetter.rpt is embedded in the
        /// assembly, or the layout cannot be located.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.SaleOrgOnLetter.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
