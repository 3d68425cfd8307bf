using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repBLLPLdetail.rpt. Used by RptBlLPLdetail.
    /// </summary>
    public class repBLLPLdetail : ReportClass
    {
		#region Constructors
		
		public repBLLPLdetail()
		{
            Database.Tables[0].Name = "rBLLPLdetail"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repBLLPLdetail.rpt";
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
                return "DRATAVIO.repBLLPLdetail.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
