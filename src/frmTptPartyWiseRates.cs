/*
 * Supplies PartyRateFormBase with the rate table, party column, station list and per-row handling
 * for one party's rates. PartyRows loads the stored rows with station names. SaveRows inserts each
 * filled grid row, turning the station name back into its code.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A party's freight rates per station and billing basis (tptPartyWiseRate), with transit days
    /// and, where both bounds are given, a weight or case slab. The docket and bill screens take
    /// the rate and the delivery date from it.
    /// </summary>
    public partial class frmTptPartyWiseRates : PartyRateFormBase
    {
        DataTable dtStations;

        public frmTptPartyWiseRates()
        {
            InitializeComponent();
        }

        protected override string RateTable { get { return "tptPartyWiseRate"; } }
        protected override string PartyColumn { get { return "LdgCode"; } }

        protected override void FillLists()
        {
            // dtStations is kept so CodeOf can map a chosen station name back to its DstCode on
            // save.
            dtStations = Query(" Select District, DstCode from mDistrict Order By District");
            FillItems(dtStations, DcStation.Items);
        }

        protected override string RowKey(DataGridViewRow r)
        {
            // A row with no station gives an empty key. Otherwise the key joins station, billing
            // basis and both slab bounds, so one station and basis can hold several rows that
            // differ only in slab.
            if (Convert.ToString(r.Cells[0].Value).Trim() == "") return "";
            return r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + Num(r.Cells[4].Value) + "|" + Num(r.Cells[5].Value);
        }

        protected override void SaveRows(string LdgCode)
        {
            foreach (DataGridViewRow r in FilledRows)
            {
                // Billing On must be one of the column's three fixed items; the message names the
                // station's row.
                if (!DcRateOn.Items.Contains(Convert.ToString(r.Cells[1].Value)))
                    throw new Exception("Select Billing On of " + r.Cells[0].Value);
                // Transit days are converted to a whole number and stored as text.
                Exec(" Insert into tptPartyWiseRate (TpwrRateOn, TpwrRate, TransitDay, LdgCode, DstCode, CompId, TpwrFromRange, TpwrToRange) values (?, ?, ?, ?, ?, ?, ?, ?)",
                    r.Cells[1].Value, Num(r.Cells[2].Value), Convert.ToInt32(Num(r.Cells[3].Value)).ToString(), LdgCode, CodeOf(dtStations, r.Cells[0].Value), GeneralClass.CompID,
                    Num(r.Cells[4].Value), Num(r.Cells[5].Value));
            }
        }

        protected override DataTable PartyRows(string LdgCode)
        {
            // Ordered by station, basis and slab start, matching the parts of the row key.
            return Query(" Select District, TpwrRateOn, TpwrRate, TransitDay, TpwrFromRange, TpwrToRange from tptPartyWiseRate Join mDistrict on tptPartyWiseRate.DstCode=mDistrict.DstCode " +
                " Where LdgCode=? and CompId=? Order By District, TpwrRateOn, TpwrFromRange", LdgCode, GeneralClass.CompID);
        }
    }
}
