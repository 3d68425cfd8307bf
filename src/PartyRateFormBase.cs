using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The party rate masters (frmPartyWiseRate, frmPartyWiseTypeWiseRateMaster,
    /// frmTptPartyWiseRates): a party picked and its rates typed in a grid; saved under the party,
    /// listed one line a party, opened by a double click, modified (the party's rows written
    /// again) and deleted. Each form names its table and party column, adds its grid columns and
    /// writes and reads its rows.
    /// </summary>
    public abstract class PartyRateFormBase : RateFormBase
    {
        protected Label lblParty;
        protected ComboBox cbParty;
        protected DataGridView dgv1;
        protected DataGridView dgvList;
        DataTable dtParties;

        protected abstract string RateTable { get; }
        protected abstract string PartyColumn { get; }
        /// <summary>Fills the pick lists of the grid's columns.</summary>
        protected abstract void FillLists();
        /// <summary>What no two rows may share; "" for a row left empty.</summary>
        protected abstract string RowKey(DataGridViewRow r);
        /// <summary>Inserts the filled rows for the party.</summary>
        protected abstract void SaveRows(string LdgCode);
        /// <summary>The party's saved rows, in the grid's column order.</summary>
        protected abstract DataTable PartyRows(string LdgCode);

        protected PartyRateFormBase()
        {
            this.lblParty = new Label { Name = "lblParty", Text = "Party", AutoSize = true, Location = new Point(12, 15) };
            this.cbParty = new ComboBox { Name = "cbParty", Location = new Point(80, 12), Size = new Size(380, 24), TabIndex = 0,
                AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
            this.dgv1 = new DataGridView { Name = "dgv1", Location = new Point(12, 48), Size = new Size(736, 460), TabIndex = 1,
                BackgroundColor = Color.WhiteSmoke, RowHeadersWidth = 25, ColumnHeadersHeight = 25 };
            this.dgvList = new DataGridView { Name = "dgvList", Location = new Point(12, 48), Size = new Size(736, 460), Visible = false,
                ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, BackgroundColor = Color.WhiteSmoke,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersWidth = 25 };
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgv1.DataError += new DataGridViewDataErrorEventHandler(this.dgv1_DataError);
            this.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new Size(760, 520);
            this.MaximizeBox = false;
            this.Controls.AddRange(new Control[] { this.dgvList, this.lblParty, this.cbParty, this.dgv1 });
        }

        protected IEnumerable<DataGridViewRow> FilledRows
        {
            get { return dgv1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && RowKey(r) != ""); }
        }

        public override void RefreshForm()
        {
            StatusCheck = false;
            if (GeneralClass.JointMastersReqrd == "False")
                dtParties = Query(" Select Party, LdgCode from mLedger Order By Party");
            else
                dtParties = Query(" Select Party, LdgCode from mLedger Where CompID=? Order By Party", GeneralClass.CompID);
            FillItems(dtParties, cbParty.Items);
            cbParty.Text = "";
            cbParty.Enabled = true;
            FillLists();
            dgv1.Rows.Clear();
            dgvList.Visible = false;
            cbParty.Focus();
        }

        /// <summary>The party's code, once the party and at least one row are given and no row is there twice.</summary>
        string Validation()
        {
            string LdgCode = CodeOf(dtParties, cbParty.Text);
            if (LdgCode == "")
            {
                cbParty.Focus();
                throw new Exception("Select Party Properly");
            }
            List<string> keys = FilledRows.Select(RowKey).ToList();
            if (keys.Count == 0)
                throw new Exception("No Items Selected");
            if (keys.Count != keys.Distinct().Count())
                throw new Exception("Same Entry Added Twice");
            return LdgCode;
        }

        public override void SAVE()
        {
            Save(Text, () =>
            {
                string LdgCode = Validation();
                if (Convert.ToInt32(Query(" Select count(*) from " + RateTable + " Where " + PartyColumn + "=? and CompId=?", LdgCode, GeneralClass.CompID).Rows[0][0]) > 0)
                    throw new Exception("Rates of This Party Already Saved, Open Them from the List");
                InTransaction(() => SaveRows(LdgCode));
            });
        }

        /// <summary>The party's rows are written again as the grid holds them.</summary>
        public override void MODIFY()
        {
            Modify(Text, () =>
            {
                string LdgCode = Validation();
                InTransaction(() =>
                {
                    Exec(" Delete from " + RateTable + " Where " + PartyColumn + "=? and CompId=?", LdgCode, GeneralClass.CompID);
                    SaveRows(LdgCode);
                });
            });
        }

        public override void DELETE()
        {
            Delete(Text + " of " + cbParty.Text, () =>
                Exec(" Delete from " + RateTable + " Where " + PartyColumn + "=? and CompId=?", CodeOf(dtParties, cbParty.Text), GeneralClass.CompID));
        }

        /// <summary>One line a party that has rates; a double click opens the party's rates.</summary>
        public override void LIST()
        {
            dgvList.DataSource = Query(" Select Party, count(*) as Entries, " + RateTable + "." + PartyColumn + " as Code from " + RateTable +
                " Join mLedger on " + RateTable + "." + PartyColumn + "=mLedger.LdgCode Where " + RateTable + ".CompId=? Group By Party, " + RateTable + "." + PartyColumn + " Order By Party", GeneralClass.CompID);
            dgvList.Columns["Code"].Visible = false;
            dgvList.Visible = true;
            dgvList.BringToFront();
            dgvList.Focus();
        }

        /// <summary>A saved name no longer in a pick list stays shown as it is.</summary>
        private void dgv1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        protected void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            cbParty.Text = dgvList.Rows[e.RowIndex].Cells["Party"].Value.ToString();
            dgv1.Rows.Clear();
            foreach (DataRow r in PartyRows(dgvList.Rows[e.RowIndex].Cells["Code"].Value.ToString()).Rows)
                dgv1.Rows.Add(r.ItemArray);
            cbParty.Enabled = false;
            dgvList.Visible = false;
            StatusCheck = true;
        }
    }
}
