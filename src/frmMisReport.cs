using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// What the MIS report screens share (log, delete and bill-change records, cancelled and
    /// missing bills, gross profit bill-wise, bills without HSN, tax-wise register): a From/To
    /// period, a Show button and the grid, the toolbar keys of ProcessCmdKey and the ICommon
    /// members. SHOW checks the user's Show right on the screen's own name and fills the grid
    /// from FillGrid; each screen adds its own filters, caption and columns.
    /// </summary>
    public abstract partial class frmMisReport : Form, ICommon
    {
        protected frmMisReport()
        {
            InitializeComponent();
            this.Name = GetType().Name;
        }

        /// <summary>The rows the screen shows for its period and filters, columns named as captioned.</summary>
        protected abstract DataTable FillGrid();

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// For a user other than ADMIN, the rights row of this screen's name must allow the
        /// option (OpShow, OpPrint, OpSave …); Single throws when there is no row.
        /// </summary>
        protected void CheckRight(string option)
        {
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                if (Convert.ToBoolean(dr[option]) == false) throw new Exception("You Are Not Authorised To Use This Option");
            }
        }

        private void frmMisReport_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            SHOW();
        }

        public virtual void RefreshForm()
        {
            dtpFrom.Value = DateTime.Now;
            dtpTo.Value = DateTime.Now;
            dgvList.DataSource = null;
        }

        public void SHOW()
        {
            try
            {
                CheckRight("OpShow");
                DataTable dt = FillGrid();
                dgvList.DataSource = dt;
                foreach (DataGridViewColumn c in dgvList.Columns)
                    if (dt.Columns[c.DataPropertyName].DataType == typeof(decimal))
                    {
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        c.DefaultCellStyle.Format = "0.00";
                    }
                lblCount.Text = "Records : " + dt.Rows.Count;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public virtual void PRINT()
        {
        }

        public virtual void SAVE()
        {
        }

        public virtual void MODIFY()
        {
        }

        public virtual void DELETE()
        {
        }

        public virtual void LIST()
        {
        }

        public void CLOSE()
        {
            this.Close();
        }

        /// <summary>
        /// A table for the grid with the captions as column names; a caption marked with a
        /// leading # is an amount (decimal, shown right-aligned with two places).
        /// </summary>
        protected static DataTable Table(params string[] captions)
        {
            DataTable dt = new DataTable();
            foreach (string c in captions)
            {
                if (c.StartsWith("#")) dt.Columns.Add(c.Substring(1), typeof(decimal));
                else dt.Columns.Add(c, typeof(string));
            }
            return dt;
        }

        /// <summary>The grid's rows as shown, for a print or an export.</summary>
        protected DataTable GridRows
        {
            get { return dgvList.DataSource as DataTable; }
        }
    }
}
