/*
 * Names one Crystal Reports layout embedded in the program as a typed report, so code can create
 * it with new; it needs no constructor setup, and each overridden property returns a fixed value.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptSuppleInvoice.rpt. Used by RptSale.
    /// </summary>
    public class repTptSuppleInvoice : ReportClass
    {
		#region Constructors
		
		public repTptSuppleInvoice()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptSuppleInvoice.rpt";
            }
            // Setters here and below discard the value, so the layout names and the generator flag
            // cannot be changed after creation.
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
                return "DRATAVIO.repTptSuppleInvoice.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
