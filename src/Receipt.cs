using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout Receipt.rpt. Used by RptVouchers.
    /// </summary>
    public class Receipt : ReportClass
    {
		#region Constructors
		
		public Receipt()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "Receipt.rpt";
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
                return "DRATAVIO.Receipt.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
