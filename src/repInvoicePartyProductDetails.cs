using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repInvoicePartyProductDetails.rpt. Used by CachedrepInvoicePartyProductDetails, RptMasters.
    /// </summary>
    public class repInvoicePartyProductDetails : ReportClass
    {
		#region Constructors
		
		public repInvoicePartyProductDetails()
		{
            Database.Tables[0].Name = "rPartyProductDetail"; // the table the layout reads (frmSaleChallanProductDetails fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repInvoicePartyProductDetails.rpt";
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
                return "DRATAVIO.repInvoicePartyProductDetails.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
