/*
 * Keeps the numbering series in mSeries for the signed-in company and financial year, shown in a
 * grid and edited through type, prefix, suffix, digit and start fields. RefreshForm puts the form
 * in new-series mode, reloads the grid and proposes the next code. A grid double-click loads a row
 * and switches to modify mode. SAVE works only in new-series mode, and MODIFY and DELETE only in
 * modify mode, each behind a rights check and a Yes/No prompt. SAVE and MODIFY run Validations
 * first, and every successful write ends in RefreshForm, so the form returns to new-series mode.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › Series: the numbering series (mSeries) of the company and year, one per document
    /// type. The entry screens read Prefix, Suffix, Digit, Starting and Preview by Type, CompId and
    /// FnYrCode and number with GeneralClass.makeSeries; without a row they say "Series Not
    /// Created". Preview is unique over the whole table. StatusCheck is false for a new series and
    /// true after a grid double-click.
    /// </summary>
    public partial class frmSeries : AdminFormBase
    {
        /// <summary>
        /// SAVE throws unless this is false, and MODIFY and DELETE throw unless it is true. In this
        /// file only RefreshForm clears it and only the grid double-click sets it.
        /// </summary>
        private bool StatusCheck = false;

        public frmSeries()
        {
            InitializeComponent();
        }

        private void frmSeries_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>New-series mode; proposes the next code, "SER" and 5 digits over the whole table (the first SER10001).</summary>
        public override void RefreshForm()
        {
            StatusCheck = false;
            cbType.SelectedIndex = -1;
            // The double-click disables the type box, so it is re-enabled here to let a new series
            // pick a type.
            cbType.Enabled = true;
            txtPrefix.Text = "";
            txtSuffix.Text = "";
            cbDigit.Text = "4";
            txtStartNo.Text = "1";
            fillGrid();
            try
            {
                // The pattern matches SER plus exactly five characters. There is no CompId or
                // FnYrCode filter, so codes run on across every company and year.
                string max = GeneralClass.FindCode(" Select right(max(SerCode),5) from mSeries Where SerCode like 'SER_____' ", "mSeries");
                // An empty result starts at SER10001. Otherwise a max of "10057", for example,
                // gives SER10058. If the conversion throws, the message is shown and txtCode keeps
                // its previous text.
                txtCode.Text = "SER" + (max == "" ? 10001 : Convert.ToInt32(max) + 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            cbType.Focus();
        }

        private void fillGrid()
        {
            dgv1.DataSource = Query(" Select SerCode, Type, Prefix, Suffix, Digit, Starting, Preview from mSeries Where CompId=? and FnYrCode=? Order by Type ", GeneralClass.CompID, GeneralClass.FnYrCode);
            string[] heads = { "Code", "Type", "Prefix", "Suffix", "Digit", "Start No.", "Preview" };
            int[] widths = { 80, 190, 80, 80, 50, 70, 140 };
            // heads and widths pair with the grid columns by index, so a column added to the
            // select needs an entry in both arrays.
            for (int i = 0; i < heads.Length; i++)
            {
                dgv1.Columns[i].HeaderText = heads[i];
                dgv1.Columns[i].Width = widths[i];
            }
        }

        /// <summary>The first number as the screens will make it, e.g. "INV/" + 4 digits + start 1 gives "INV/0001".</summary>
        private void Preview(object sender, EventArgs e)
        {
            try
            {
                // A start number that is not an integer makes Convert throw. The catch then
                // empties the preview, and Validations rejects an empty preview with "Check
                // Preview".
                txtPreview.Text = GeneralClass.makeSeries(txtPrefix.Text.Trim(), txtSuffix.Text.Trim(), cbDigit.Text, Convert.ToInt32(txtStartNo.Text));
            }
            catch (Exception)
            {
                txtPreview.Text = "";
            }
        }

        /// <summary>
        /// Throws on the first failed check with the text the caller shows. SAVE and MODIFY call it
        /// only after the user has confirmed.
        /// </summary>
        private void Validations()
        {
            if (cbType.Text.Trim() == "")
                throw new Exception("Please Select Type");
            int n;
            // The start must parse and be positive, so "0", "-3" and "abc" all fail.
            if (!int.TryParse(txtStartNo.Text.Trim(), out n) || n <= 0)
                throw new Exception("Check Start No. Should be > 0 ");
            if (txtPreview.Text.Trim() == "")
                throw new Exception("Check Preview");
            // SerCode<>? leaves out the row being edited, so a modified series does not clash with
            // itself. Any other row of the same type in this company and year blocks the write.
            if (Query(" Select SerCode from mSeries Where Type=? and CompId=? and FnYrCode=? and SerCode<>? ", cbType.Text, GeneralClass.CompID, GeneralClass.FnYrCode, txtCode.Text).Rows.Count > 0)
                throw new Exception("Series of this Type already Created");
            if (Query(" Select SerCode from mSeries Where Preview=? and SerCode<>? ", txtPreview.Text.Trim(), txtCode.Text).Rows.Count > 0)
                throw new Exception("This Series already available");
        }

        public override void SAVE()
        {
            try
            {
                // The mode test comes before the rights check and the prompt, so a save in modify
                // mode fails without asking anything.
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                CheckRights("OpSave");
                DialogResult d = MessageBox.Show("Are you sure to Save SERIES ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    Validations();
                    // Digit and Starting are converted again here. A digit text that is not an
                    // integer throws and is shown as a warning, and nothing is inserted.
                    Execute(null, " Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, Starting, Preview, FnYrCode) values (?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                        GeneralClass.CompID, txtCode.Text, cbType.Text, txtPrefix.Text.Trim(), txtSuffix.Text.Trim(), Convert.ToInt32(cbDigit.Text),
                        Convert.ToInt32(txtStartNo.Text), txtPreview.Text.Trim(), GeneralClass.FnYrCode);
                    MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    RefreshForm();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void MODIFY()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Running in Save Mode");
                CheckRights("OpModify");
                DialogResult d = MessageBox.Show("Are you sure to Modify SERIES ?", "Confirm Record for Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    Validations();
                    // Type is not in the SET list, which matches the disabled type box. The row is
                    // found by code, company and year together.
                    Execute(null, " Update mSeries Set Prefix=?, Suffix=?, Digit=?, Starting=?, Preview=? Where SerCode=? and CompId=? and FnYrCode=? ",
                        txtPrefix.Text.Trim(), txtSuffix.Text.Trim(), Convert.ToInt32(cbDigit.Text), Convert.ToInt32(txtStartNo.Text), txtPreview.Text.Trim(),
                        txtCode.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                    MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    RefreshForm();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void DELETE()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Running in Save Mode");
                CheckRights("OpDelete");
                DialogResult d = MessageBox.Show("Are you sure to Delete ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    // Delete does not call Validations; only the rights check and the confirmation
                    // come before it.
                    Execute(null, " Delete from mSeries Where SerCode=? and CompId=? and FnYrCode=? ", txtCode.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                    MessageBox.Show("Series Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    RefreshForm();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Opens the series for modifying; its type stays.</summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Guards the case where no row is current, such as an empty grid.
            if (dgv1.CurrentRow == null) return;
            StatusCheck = true;
            DataGridViewRow r = dgv1.CurrentRow;
            // Cell indexes follow the column order of the fillGrid query. The Preview column is
            // not copied.
            txtCode.Text = r.Cells[0].Value.ToString();
            cbType.Text = r.Cells[1].Value.ToString();
            cbType.Enabled = false;
            txtPrefix.Text = r.Cells[2].Value.ToString();
            txtSuffix.Text = r.Cells[3].Value.ToString();
            cbDigit.Text = r.Cells[4].Value.ToString();
            // Passed through Convert.ToInt32 so that the start shows as a whole number.
            txtStartNo.Text = Convert.ToInt32(r.Cells[5].Value).ToString();
        }
    }
}
