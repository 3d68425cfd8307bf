/*
 * Wraps the embedded repTptVehicleBookingSelf layout as a report class with fixed names and no
 * constructor setup, so creating an instance is enough to get the layout.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptVehicleBookingSelf.rpt. Used by RptVouchers.
    /// </summary>
    public class repTptVehicleBookingSelf : ReportClass
    {
		#region Constructors
		
		public repTptVehicleBookingSelf()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptVehicleBookingSelf.rpt";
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
                // Must stay in step with ResourceName: the same file name with the DRATAVIO
                // namespace in front, so renaming the layout means changing both; any assignment
                // is ignored.
                return "DRATAVIO.repTptVehicleBookingSelf.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
