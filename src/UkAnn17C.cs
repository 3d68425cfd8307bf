/*
 * Gives the UkAnn17C layout a typed report class. The layout is loaded from the assembly through
 * the fixed resource names. Every setter here ignores its value, so the names cannot be overridden
 * at run time.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout UkAnn17C.rpt. Used by RptMasters.
    /// </summary>
    public class UkAnn17C : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// No table is renamed here, so the layout reads its designed tables.
		/// </summary>
		public UkAnn17C()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "UkAnn17C.rpt";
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
                // This must match the manifest name of the embedded .rpt, or the report cannot be
                // loaded.
                return "DRATAVIO.UkAnn17C.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
