/*
 * Binds a Crystal Reports ReportClass to one layout: each of the three overridden properties
 * returns a constant, and each setter throws away any value assigned to it.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleRaw.rpt. Used by RptSale.
    /// </summary>
    public class SaleRaw : ReportClass
    {
		#region Constructors
		
		public SaleRaw()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleRaw.rpt";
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
        /// This is ResourceName with the namespace DRATAVIO put in front, so the two strings must
        /// name the same .rpt file.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.SaleRaw.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
