/*
 * Typed report class for the embedded layout repTptComissionRegister.rpt; construction renames the
 * first database table, and the ReportClass base finds the layout through the constant resource
 * names below.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptComissionRegister.rpt. Used by RptVouchers.
    /// </summary>
    public class repTptComissionRegister : ReportClass
    {
		#region Constructors
		
		public repTptComissionRegister()
		{
            // Needs at least one table in the layout; because the rename happens on construction,
            // any data source set on the instance afterwards meets the new name.
            Database.Tables[0].Name = "rTptCommissionRegister"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptComissionRegister.rpt";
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
                return "DRATAVIO.repTptComissionRegister.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
