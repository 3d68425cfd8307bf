using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout BarcodePrint.rpt. Used by RptMasters.
    /// </summary>
    public class BarcodePrint : ReportClass
    {
		#region Constructors
		
		public BarcodePrint()
		{
            Database.Tables[0].Name = "rBarCode"; // the table the labels are read from (frmBarcodeCreate fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "BarcodePrint.rpt";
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
                return "DRATAVIO.BarcodePrint.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
