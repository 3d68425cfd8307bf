/*
 * Wraps the embedded layout repDateWiseSaleMfg1.rpt in a ReportClass subclass and renames its
 * first table on construction. The overridden properties return constants and drop any assigned
 * value, so that table rename is the only setup each instance gets.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repDateWiseSaleMfg1.rpt. Used by RptMasters.
    /// </summary>
    public class repDateWiseSaleMfg1 : ReportClass
    {
		#region Constructors
		
		public repDateWiseSaleMfg1()
		{
            // Indexes the first table, so the layout must define at least one or this throws.
            Database.Tables[0].Name = "rDateWiseSaleExciseMfg1"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repDateWiseSaleMfg1.rpt";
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
        /// The namespace-qualified form of ResourceName; keep the two strings in step when renaming
        /// the file.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repDateWiseSaleMfg1.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
