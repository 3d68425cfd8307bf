/*
 * Binds the embedded rpPrnFinishTransfer layout to a typed report class; unlike the transaction
 * reports, its constructor does nothing, so the layout's own table names stay as they are.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout rpPrnFinishTransfer.rpt. Used by RptVouchers.
    /// </summary>
    public class rpPrnFinishTransfer : ReportClass
    {
		#region Constructors
		
		public rpPrnFinishTransfer()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "rpPrnFinishTransfer.rpt";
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
                // FullResourceName puts the DRATAVIO namespace in front of ResourceName's file
                // name; both setters drop assigned values, so these names stay constant.
                return "DRATAVIO.rpPrnFinishTransfer.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
