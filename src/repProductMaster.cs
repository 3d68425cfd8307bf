using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repProductMaster.rpt. Used by RptMasters.
    /// </summary>
    public class repProductMaster : ReportClass
    {
		#region Constructors
		
		public repProductMaster()
		{
            Database.Tables[0].Name = "V_ProMas"; // the view the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repProductMaster.rpt";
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
                return "DRATAVIO.repProductMaster.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
