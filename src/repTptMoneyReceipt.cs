/*
 * Typed ReportClass for the embedded layout repTptMoneyReceipt.rpt. The empty constructor leaves
 * setup to the base class, which finds the layout by the constant names these overrides return.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptMoneyReceipt.rpt. Used by RptTransport.
    /// </summary>
    public class repTptMoneyReceipt : ReportClass
    {
		#region Constructors
		
		public repTptMoneyReceipt()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptMoneyReceipt.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always true; the setter keeps nothing.
        /// </summary>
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
        /// This is the namespace plus the file name. Renaming either the .rpt or the namespace
        /// requires changing this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptMoneyReceipt.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
