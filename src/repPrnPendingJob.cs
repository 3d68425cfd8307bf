using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repPrnPendingJob.rpt. Used by RptStockInHandBatch.
    /// </summary>
    public class repPrnPendingJob : ReportClass
    {
		#region Constructors
		
		public repPrnPendingJob()
		{
            Database.Tables[0].Name = "rPrnPendingJob"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repPrnPendingJob.rpt";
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
                return "DRATAVIO.repPrnPendingJob.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
