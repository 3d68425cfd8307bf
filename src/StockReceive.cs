/*
 * Ties a Crystal Reports ReportClass to the StockReceive.rpt layout by overriding its
 * resource-name and generator properties with fixed values that ignore assignment.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout StockReceive.rpt. Used by RptStockReceive.
    /// </summary>
    public class StockReceive : ReportClass
    {
		#region Constructors
		
		public StockReceive()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "StockReceive.rpt";
            }
            // Assigned values are discarded, so the getter always returns this fixed name.
            set
            {
                // do nothing
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                // Always reports true; the setter below has no effect.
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
                // This is the namespace-qualified form of the name that ResourceName returns.
                return "DRATAVIO.StockReceive.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
