/*
 * Builds a freight-advance text message for the broker on the current booking docket and sends it
 * through an HTTP SMS gateway. The broker's mobile number is looked up from the ledger by party
 * name and kept in the shared MobileNoForSMS field. The message then lists the cheque, cash and
 * fuel advances and the balance left. The request is made by opening and then closing the gateway
 * URL's response stream, without reading the body.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmTptBookingDocket : Form, ICommon
    {
        private void SendSmsToBroker()
        {
            // Single quotes in the broker name are doubled so the name stays inside the SQL string
            // literal.
            MobileNoForSMS = GeneralClass.FindCode("Select Mobile from mLedger Where Party='" + txtBroker.Text.Replace("'", "''") + "' ", "mLedger");

            System.Net.WebClient client = new System.Net.WebClient();
            string Radvinfo = " Paid ";

            // Each advance part is added only when it is above zero. Text that isn't a valid
            // decimal makes Convert throw, so nothing is sent.
            if ((Convert.ToDecimal(txtAdvancePaid.Text) > 0))
                Radvinfo = Radvinfo + " By Cheque : " + txtAdvancePaid.Text + " ";
            if ((Convert.ToDecimal(txtAdvInCashOnly.Text) > 0))
                Radvinfo = Radvinfo + " By Cash : " + txtAdvInCashOnly.Text + " ";
            if ((Convert.ToDecimal(txtFeul.Text) > 0))
                Radvinfo = Radvinfo + " By Fuel : " + txtFeul.Text + " ";

            // Example: freight 10000, cheque 4000, cash 1000 and fuel 2000 give "Bal : 3000".
            decimal lBal = Math.Round(Convert.ToDecimal(txtFreightVeh.Text) - (Convert.ToDecimal(txtAdvancePaid.Text) + Convert.ToDecimal(txtAdvInCashOnly.Text) + Convert.ToDecimal(txtFeul.Text)), 2);
            Radvinfo = Radvinfo + " Bal : " + lBal.ToString();

            string str = GeneralClass.SmsMessageStart + ", Lorry : " + txtVehicleNo.Text + " With L.R.: " + txtGRNo.Text + " Loaded from " + txtFromStation.Text + " to " + txtToStation.Text + ". ";
            str += " Total Freight : " + txtFreightVeh.Text + ", " + Radvinfo + "  " + GeneralClass.SmsMessageEnd;

            // The mobile number and the message are URL-escaped, and a null number becomes an
            // empty destination. The schtm value uses the local current time.
            string baseurl = GeneralClass.SmsWebsite + "uname=" + GeneralClass.SmsUsrID + "&pass=" + GeneralClass.SmsUsrPwd + "&send=" + GeneralClass.SmsSenderId + " &dest=" + Uri.EscapeDataString(MobileNoForSMS ?? string.Empty) + "&msg=" + Uri.EscapeDataString(str) + "&priority=1&schtm=" + String.Format("{0:yyyy-M-dd HH:mm:ss}", System.DateTime.Now);

            // Opening the stream sends the request. The empty block only disposes the stream and
            // the client, and any network error reaches the caller.
            using (client)
            using (System.IO.Stream response = client.OpenRead(baseurl))
            {
            }
        }
    }
}
