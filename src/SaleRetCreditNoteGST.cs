/*
 * Binds the embedded SaleRetCreditNoteGST.rpt layout to a typed Crystal Reports class whose names
 * are fixed, so new SaleRetCreditNoteGST() gets that layout with no further setup.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleRetCreditNoteGST.rpt. Used by RptPurReturn.
    /// </summary>
    public class SaleRetCreditNoteGST : ReportClass
    {
		#region Constructors
		
		public SaleRetCreditNoteGST()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleRetCreditNoteGST.rpt";
            }
            // Sets are ignored, so the layout can't be pointed elsewhere at run time.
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
                // The namespace-prefixed name must match the embedded resource in the assembly;
                // renaming either one alone breaks loading.
                return "DRATAVIO.SaleRetCreditNoteGST.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
