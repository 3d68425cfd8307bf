/*
 * Typed Crystal Reports document for the embedded PurReturnGeneral.rpt layout; the base class
 * loads it by the names these overrides return, which no assignment can change.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout PurReturnGeneral.rpt. Used by RptPurReturn.
    /// </summary>
    public class PurReturnGeneral : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Unlike the reports that set their first table's name here, this constructor keeps the
		/// names saved in the layout.
		/// </summary>
		public PurReturnGeneral()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "PurReturnGeneral.rpt";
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

        /// <summary>
        /// Must equal the manifest name of the embedded .rpt, namespace first, for the layout to be
        /// found.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.PurReturnGeneral.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
