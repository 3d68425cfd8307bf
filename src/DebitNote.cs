/*
 * Exposes the DebitNote.rpt layout as a typed Crystal Reports class with fixed resource names and
 * NewGenerator held at true.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout DebitNote.rpt. Used by RptVouchers.
    /// </summary>
    public class DebitNote : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Unlike the barcode reports, no database table is renamed, so the names stored in the
		/// layout are used.
		/// </summary>
		public DebitNote()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "DebitNote.rpt";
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
        /// Setting this does nothing, so the report's resource cannot be pointed elsewhere.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.DebitNote.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
