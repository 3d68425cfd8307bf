using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repFormRegisterIssRecvAll.rpt. Used by RptVouchers.
    /// </summary>
    public class repFormRegisterIssRecvAll : ReportClass
    {
		#region Constructors
		
		public repFormRegisterIssRecvAll()
		{
            Database.Tables[0].Name = "rFormRegister"; // the table the layout reads (frmFormRegisters fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repFormRegisterIssRecvAll.rpt";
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
                return "DRATAVIO.repFormRegisterIssRecvAll.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
