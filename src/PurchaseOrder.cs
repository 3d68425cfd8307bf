/*
 * Gives the embedded PurchaseOrder.rpt layout a typed Crystal Reports class; the base class loads
 * the layout through the names these overrides return, and assignments to them are dropped.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout PurchaseOrder.rpt. Used by RptPurOrder.
    /// </summary>
    public class PurchaseOrder : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Nothing is renamed, so the data bound to this report has to use the table names stored
		/// in the layout.
		/// </summary>
		public PurchaseOrder()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "PurchaseOrder.rpt";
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
        /// Must match the embedded resource's manifest name, namespace first, for the layout to
        /// load.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.PurchaseOrder.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
