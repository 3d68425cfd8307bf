/*
 * Binds the layout Contra.rpt as a typed Crystal Reports document whose resource names and
 * NewGenerator flag are fixed constants.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout Contra.rpt. Used by RptVouchers.
    /// </summary>
    public class Contra : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// No table is renamed here, unlike the barcode reports, so the layout keeps its own table
		/// names.
		/// </summary>
		public Contra()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "Contra.rpt";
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
        /// The namespace-qualified name. Assigning it has no effect, so a read always returns this
        /// value.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.Contra.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
