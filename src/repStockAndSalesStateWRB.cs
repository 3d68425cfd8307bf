/*
 * Typed ReportClass for the embedded layout repStockAndSalesStateWRB.rpt. Its constructor renames
 * the layout's first database table at creation, while the property overrides return constants and
 * ignore writes.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repStockAndSalesStateWRB.rpt. Used by RptStockAndSalesStateWRB.
    /// </summary>
    public class repStockAndSalesStateWRB : ReportClass
    {
		#region Constructors
		
		public repStockAndSalesStateWRB()
		{
            // Tables[0] assumes the layout has at least one table; the rename runs inside the
            // constructor, so every new instance carries it before any data is bound.
            Database.Tables[0].Name = "rStsSalesStateWRB"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repStockAndSalesStateWRB.rpt";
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
                return "DRATAVIO.repStockAndSalesStateWRB.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
