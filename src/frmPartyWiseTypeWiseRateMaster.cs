/*
 * Lets a party's rate per product type be entered against type names, and gives the base form the
 * table, party column, row key, saving and loading it needs. FillLists builds dtTypes, which feeds
 * the type drop-down and, through CodeOf in SaveRows, turns each chosen name back into its
 * PtyCode. Saved rows load back joined to mProductType and sorted by type name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A party's rate per product type (mPartyWiseTypeWiseRate). While the company's
    /// PartyWiseTypeWiseRateReqrd is on, the sale and sale order screens price the party's lines
    /// from the rate of the product's type and from nothing else.
    /// </summary>
    public partial class frmPartyWiseTypeWiseRateMaster : PartyRateFormBase
    {
        /// <summary>
        /// Holds ProductType and PtyCode pairs; it is set only in FillLists, so SaveRows depends on
        /// FillLists having run first.
        /// </summary>
        DataTable dtTypes;

        public frmPartyWiseTypeWiseRateMaster()
        {
            InitializeComponent();
        }

        protected override string RateTable { get { return "mPartyWiseTypeWiseRate"; } }
        protected override string PartyColumn { get { return "PtwrLdgCode"; } }

        protected override void FillLists()
        {
            // Only the exact text "False" lists every company's types; any other value, null
            // included, limits the list to the current company.
            if (GeneralClass.JointMastersReqrd == "False")
                dtTypes = Query(" Select ProductType, PtyCode from mProductType Order By ProductType");
            else
                dtTypes = Query(" Select ProductType, PtyCode from mProductType Where CompId=? Order By ProductType", GeneralClass.CompID);
            FillItems(dtTypes, DcType.Items);
        }

        protected override string RowKey(DataGridViewRow r)
        {
            return Convert.ToString(r.Cells[0].Value).Trim();
        }

        protected override void SaveRows(string LdgCode)
        {
            foreach (DataGridViewRow r in FilledRows)
                Exec(" Insert into mPartyWiseTypeWiseRate values (?, ?, ?, ?)", GeneralClass.CompID, LdgCode, CodeOf(dtTypes, r.Cells[0].Value), Num(r.Cells[1].Value));
        }

        protected override DataTable PartyRows(string LdgCode)
        {
            return Query(" Select ProductType, PtwrRate from mPartyWiseTypeWiseRate Join mProductType on mPartyWiseTypeWiseRate.PtwrPtyCode=mProductType.PtyCode " +
                " Where PtwrLdgCode=? and mPartyWiseTypeWiseRate.CompId=? Order By ProductType", LdgCode, GeneralClass.CompID);
        }
    }
}
