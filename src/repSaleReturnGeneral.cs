/*
 * Wraps the embedded layout repSaleReturnGeneral.rpt in a typed ReportClass, so a caller only
 * constructs it and the base class finds the layout through the resource names below.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repSaleReturnGeneral.rpt. Used by RptPurReturn.
    /// </summary>
    public class repSaleReturnGeneral : ReportClass
    {
		#region Constructors
		
		public repSaleReturnGeneral()
		{
		}
		#endregion

		#region Overrides
        /// <summary>
        /// Short name of the layout file. Together with the namespace it forms FullResourceName,
        /// and the two must agree with the embedded file.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "repSaleReturnGeneral.rpt";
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
                return "DRATAVIO.repSaleReturnGeneral.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
