using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A party's rate, discount and deal per product (mPartyWiseRate, one PWR code a save, the
    /// rows numbered by PwrSerial). The sale screens price the party's lines from it when no
    /// date-wise rate holds.
    /// </summary>
    public partial class frmPartyWiseRate : PartyRateFormBase
    {
        DataTable dtProducts;

        public frmPartyWiseRate()
        {
            InitializeComponent();
        }

        protected override string RateTable { get { return "mPartyWiseRate"; } }
        protected override string PartyColumn { get { return "PwrLdgCode"; } }

        protected override void FillLists()
        {
            dtProducts = Products();
            FillItems(dtProducts, DcProduct.Items);
        }

        protected override string RowKey(DataGridViewRow r)
        {
            return Convert.ToString(r.Cells[0].Value).Trim();
        }

        protected override void SaveRows(string LdgCode)
        {
            string PwrCode = NextCode("PWR", "mPartyWiseRate", "PwrCode");
            int serial = 0;
            foreach (DataGridViewRow r in FilledRows)
                Exec(" Insert into mPartyWiseRate values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GeneralClass.CompID, PwrCode, LdgCode, ++serial, CodeOf(dtProducts, r.Cells[0].Value),
                    Num(r.Cells[1].Value), Num(r.Cells[2].Value), Num(r.Cells[3].Value), Num(r.Cells[4].Value), DateTime.Now.Date);
        }

        protected override DataTable PartyRows(string LdgCode)
        {
            return Query(" Select Product+' - '+PackSize as Product, PwrRate, PwrDisc, PwrDealQty, PwrDealFree from mPartyWiseRate Join mProduct on mPartyWiseRate.PwrPrdCode=mProduct.PrdCode " +
                " Where PwrLdgCode=? and mPartyWiseRate.CompId=? Order By PwrSerial", LdgCode, GeneralClass.CompID);
        }
    }
}
