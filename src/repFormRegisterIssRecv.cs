using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repFormRegisterIssRecv.rpt. Used by RptVouchers.
    /// </summary>
    public class repFormRegisterIssRecv : ReportClass
    {
		#region Constructors
		
		public repFormRegisterIssRecv()
		{
            Database.Tables[0].Name = "rFormRegister"; // the table the layout reads (frmFormRegisters fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repFormRegisterIssRecv.rpt";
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
                return "DRATAVIO.repFormRegisterIssRecv.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
