/*
 * Exposes the embedded repTransactionAllInOne layout as a typed report whose constructor renames
 * its first database table; the three overridden names act as read-only because their setters
 * discard values.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTransactionAllInOne.rpt. Used by RptMasters.
    /// </summary>
    public class repTransactionAllInOne : ReportClass
    {
		#region Constructors
		
		public repTransactionAllInOne()
		{
            // Runs in the constructor, so every instance has the name set before a caller supplies
            // data or a formula, or prints; only the first table is renamed, and any further table
            // keeps its layout name.
            Database.Tables[0].Name = "rTransactionDetailReport"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTransactionAllInOne.rpt";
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
                return "DRATAVIO.repTransactionAllInOne.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
