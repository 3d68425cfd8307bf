using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repCategoryProductBillBatchWiseSaleRep.rpt. Used by RptMasters.
    /// </summary>
    public class repCategoryProductBillBatchWiseSaleRep : ReportClass
    {
		#region Constructors
		
		public repCategoryProductBillBatchWiseSaleRep()
		{
            Database.Tables[0].Name = "rCategoryProductBillBatchSale"; // the table the layout reads (frmCategoryProductBillWiseSaleReport fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repCategoryProductBillBatchWiseSaleRep.rpt";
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
                return "DRATAVIO.repCategoryProductBillBatchWiseSaleRep.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
