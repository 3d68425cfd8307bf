using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleDupOnLetter.rpt. Used by RptSale.
    /// </summary>
    public class SaleDupOnLetter : ReportClass
    {
		#region Constructors
		
		public SaleDupOnLetter()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleDupOnLetter.rpt";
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
                return "DRATAVIO.SaleDupOnLetter.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
