/*
 * Connects the embedded layout repSaleReturnGeneralProdTaxGST.rpt to a typed ReportClass. Each
 * property override returns a constant and ignores writes, so the layout a caller gets depends
 * only on this class.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repSaleReturnGeneralProdTaxGST.rpt. Used by RptPurReturn.
    /// </summary>
    public class repSaleReturnGeneralProdTaxGST : ReportClass
    {
		#region Constructors
		
		public repSaleReturnGeneralProdTaxGST()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repSaleReturnGeneralProdTaxGST.rpt";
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
        /// Built from the namespace and the .rpt name; if the file or the namespace is renamed,
        /// this string has to change with it.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repSaleReturnGeneralProdTaxGST.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
