/*
 * Declares static integer counters, float accumulators, two flags and a string for the form, each
 * starting at zero, false or empty.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Security;
using System.Net.Mail;
namespace DRATAVIO
{	
	public partial class frmSaleHotel:System.Windows.Forms.Form,ICommon
	{
		
		/// <summary>
		/// Being static, these values are shared by every form instance and keep their last values
		/// until code resets them.
		/// </summary>
		private static int rno=0;
		private static int rownotax=0;
		private static int rownoexc=0;
		private static int RwNoLit=0;
		private static float TaxT=0;
		private static float TaxTo=0;
		private static float excT=0;
		private static float excTo=0;
		private static bool PrdTxtChngCheck=false;
		private static bool AllLedgerSelect=false;
		private static string BillNoForOpen="";
		private static int NoOfBillsAllowd=0;
	}
}
