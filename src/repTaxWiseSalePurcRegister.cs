using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTaxWiseSalePurcRegister.rpt. Used by RptMasters.
    /// </summary>
    public class repTaxWiseSalePurcRegister : ReportClass
    {
		#region Constructors
		
		public repTaxWiseSalePurcRegister()
		{
            Database.Tables[0].Name = "rTaxWiseSalePurcReg"; // the table the layout reads (frmTaxWiseSalePurcRegister fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTaxWiseSalePurcRegister.rpt";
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
                return "DRATAVIO.repTaxWiseSalePurcRegister.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
