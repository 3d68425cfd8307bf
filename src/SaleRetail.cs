/*
 * Wraps the SaleRetail.rpt layout as a Crystal Reports ReportClass whose resource names are
 * constants, so creating it is all a caller does before giving it data.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleRetail.rpt. Used by RptSaleRetail, frmSale, frmSaleHotel.
    /// </summary>
    public class SaleRetail : ReportClass
    {
		#region Constructors
		
		public SaleRetail()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleRetail.rpt";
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
                // Fixed at true; as with the names, any value set is dropped.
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
                // Keep this in step with the .rpt file's embedded resource name, DRATAVIO plus the
                // file name.
                return "DRATAVIO.SaleRetail.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
