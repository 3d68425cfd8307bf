/*
 * Static flags and one tax code string shared across the process; the two fields without
 * initializers start false by default.
 */
namespace DRATAVIO
{
	internal class GeneralClass2
	{
		public static bool BranchTransferOfChallanIssueReqrd;
		public static bool TcsReqrd = false;
		public static string TACSTaxCode = "";
		public static bool InPurchaseProductDetail = false;
		public static bool SaleRateFromBatchMaster = false;
		public static bool OwnerAndDriverLedgerAtBookingReqrd;

		public GeneralClass2()
		{
		}
	}
}
