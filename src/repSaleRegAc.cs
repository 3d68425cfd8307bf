using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repSaleRegAc.rpt. Used by RptMasters.
    /// </summary>
    public class repSaleRegAc : ReportClass
    {
		#region Constructors
		
		public repSaleRegAc()
		{
            Database.Tables[0].Name = "rSaleReg"; // the table the layout reads (the sales and purchase registers fill it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repSaleRegAc.rpt";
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
                return "DRATAVIO.repSaleRegAc.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
