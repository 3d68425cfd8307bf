/*
 * Binds a typed Crystal report to the TptSaleChallanBooking layout held as an embedded resource.
 * The report engine reads the two resource names to load it. The empty setters make these
 * properties effectively read-only.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout TptSaleChallanBooking.rpt. Used by RptTransport.
    /// </summary>
    public class TptSaleChallanBooking : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// The constructor does no table renaming, so the layout runs against the tables it was
		/// designed with.
		/// </summary>
		public TptSaleChallanBooking()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "TptSaleChallanBooking.rpt";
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
                // The namespace prefix is part of the resource name, so moving the class or the
                // .rpt to another namespace means changing this string too.
                return "DRATAVIO.TptSaleChallanBooking.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
