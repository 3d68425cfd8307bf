using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Members of frmLedger that its other pieces call or wire but that stand nowhere else.
    /// </summary>
    public partial class frmLedger
    {
        /// <summary>
        /// Called once at load before RefreshForm; its callers say nothing of what it sets.
        /// </summary>
        private void SettingsAtLoad()
        {
        }

        /// <summary>
        /// Throws with the message SAVE and MODIFY show when the party or its group is missing.
        /// </summary>
        private void ValidationCheck()
        {
            if (cbParty.Text.Trim() == "")
                throw new Exception("Enter Party Name");
            if (CodeACG == "")
                throw new Exception("Select Under Group");
        }

        public void RefreshForm()
        {
            StatusCheck = false;
            foreach (TextBox t in new TextBox[] { txtPrintAs, txtAddress, txtAddress2, txtAddress3, txtPhone, txtFax, txtEmail, txtWeb, txtConPerson, txtDesig, txtConEmail, txtConPerson2, txtTin, txtCst, txtPan, txtSerTaxNo, txtDLNo, txtGSTNo })
                t.Text = "";
            foreach (TextBox t in new TextBox[] { txtMobile, txtMobile2, txtCrLimit, txtCrDays, txtCrDaysForInt, txtIntPer, txtBillDiscPer, txtCreditBills, txtPPDBillPer, txtPPDQtrPer, txtQtdBillPer, txtQTDQtrPer, txtCODBillDays, txtCODQtrPer, txtSize, txtOpenAmt, txtChairPersonMobile, txtExecutiveMobile })
                t.Text = "0";
            fillDtParties();
            fillGrid();

            double Num = 10001;
            OleDbCommand cmd = new OleDbCommand("Select right(max(LdgCode),5) from mLedger", GeneralClass.con);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
                if (!dr.IsDBNull(0))
                    Num = Convert.ToDouble(dr.GetValue(0).ToString()) + 1;
            dr.Close();
            txtCode.Text = "LDG" + Num;
            cbParty.Focus();
        }

        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult d = MessageBox.Show("Are you sure to Delete ?", "Confirm Record for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        foreach (string t in new string[] { "mLedger", "mLedger2", "mOpLedger" })
                        {
                            OleDbCommand cmd = new OleDbCommand("Delete from " + t + " Where LdgCode=?", GeneralClass.con);
                            cmd.Parameters.AddWithValue("@LdgCode", txtCode.Text);
                            cmd.ExecuteNonQuery();
                        }
                        OleDbCommand cmd2 = new OleDbCommand("Delete from tPartyLedger Where PlTranType='Opening' and PlLdgCode=?", GeneralClass.con);
                        cmd2.Parameters.AddWithValue("@LdgCode", txtCode.Text);
                        cmd2.ExecuteNonQuery();
                        GeneralClass.PartyMastChange = true;
                        MessageBox.Show("Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();
                    }
                }
                else
                    throw new Exception("Running in Save Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }

        /// <summary>
        /// Opens the ledger of the row (its code is column 0) in MODIFY mode.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            fillPartyDetailforModify(dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
            StatusCheck = true;
        }

        private void cbUnderGrp_SelectedIndexChanged(object sender, EventArgs e)
        {
            CodeACG = dtAcGroup.AsEnumerable().Where(r => r["GroupName"].ToString() == cbUnderGrp.Text).Select(d => d["AcgCode"].ToString()).FirstOrDefault() ?? "";
        }

        private void cbPlace_Leave(object sender, EventArgs e)
        {
            if (dtPlace != null)
                PlcCode = dtPlace.AsEnumerable().Where(r => r["Place"].ToString() == cbPlace.Text).Select(d => d["PlcCode"].ToString()).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// An empty box becomes "0", as the SQL takes it as a number.
        /// </summary>
        private void txtBillDiscPer_Leave(object sender, EventArgs e)
        {
            if (txtBillDiscPer.Text.Trim() == "") txtBillDiscPer.Text = "0";
        }

        private void txtCreditBills_Leave(object sender, EventArgs e)
        {
            if (txtCreditBills.Text.Trim() == "") txtCreditBills.Text = "0";
        }
    }
}
