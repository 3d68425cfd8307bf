/*
 * Builds a GST return workbook. SHOW fills the section tables by one of two routines chosen by
 * company type. PRINT calls SHOW, converts each section with ForExcel, and then exports.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The fields, constructor and ICommon members of frmGSTR1B2B. SHOW fills the section
    /// tables; PRINT lays them out with a first row of column names and exports them.
    /// </summary>
    public partial class frmGSTR1B2B : Form, ICommon
    {
        string SQL = String.Empty;
        /// <summary>
        /// Section tables filled by SHOW; PRINT uses only some of them.
        /// </summary>
        DataTable dtB2B, dtB2CLarge, dtB2CSmall, dtNilRate, dtHsnWithSaleDet, dtHsnOfGstJorInw, dtJorInw;
        DataTable dtB2BOther, dtB2CLargeOther, dtB2CSmallOther;
        DataTable dtDebNote, dtDebNoteUR, dtDebNoteVou, dtDebNoteRegUR, dtCreNote, dtCreNoteUR, dtCreNoteVou, dtCreNoteRegUR;
        /// <summary>
        /// Text copies of the sections with a header row, built by PRINT before export.
        /// </summary>
        DataTable dtB2BForExcel, dtB2clForExcel, dtB2csForExcel, dtNilForExcel, dtHsnDetForExcel, dtCrDrRegForExcel, dtCrDrUnRegForExcel, dtDocsForExcel;

        public frmGSTR1B2B()
        {
            InitializeComponent();
            RefreshForm();
        }

        public void RefreshForm()
        {
            // Index 0 is SALE, the first of the two designer items.
            cbType.SelectedIndex = 0;
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
        }

        /// <summary>
        /// Only SHOW, PRINT and CLOSE act on this screen; the other ICommon members are left empty.
        /// </summary>
        public void SAVE() { }
        public void MODIFY() { }
        public void DELETE() { }
        public void LIST() { }
        public void CLOSE() { Close(); }

        public void SHOW()
        {
            if (GeneralClass.CompType == "TPT")
                fillDtsForTpt();
            else
                fillDts();
        }

        public void PRINT()
        {
            SHOW();
            dtB2BForExcel = ForExcel(dtB2B);
            dtB2clForExcel = ForExcel(dtB2CLarge);
            dtB2csForExcel = ForExcel(dtB2CSmall);
            dtNilForExcel = ForExcel(dtNilRate);
            dtHsnDetForExcel = ForExcel(dtHsnWithSaleDet);
            // Credit and debit notes are merged into one sheet table, with credit notes first.
            dtCrDrRegForExcel = ForExcel(dtCreNote, dtDebNote);
            dtCrDrUnRegForExcel = ForExcel(dtCreNoteUR, dtDebNoteUR);
            // With no tables, the result has no columns and a single empty header row.
            dtDocsForExcel = ForExcel();
            ExportInExcelGstStyle();
        }

        /// <summary>The tables' rows under a first row of their column names.</summary>
        private static DataTable ForExcel(params DataTable[] dts)
        {
            DataTable dt = new DataTable();
            foreach (DataTable d in dts)
                if (d != null) dt.Merge(d);
            DataTable dtText = new DataTable();
            // The columns are added with no type, which makes them string columns, so the name row
            // can sit above the data and each value is stored as text.
            foreach (DataColumn c in dt.Columns) dtText.Columns.Add(c.ColumnName);
            dtText.Rows.Add(new object[dt.Columns.Count]);
            foreach (DataColumn c in dt.Columns) dtText.Rows[0][c.Ordinal] = c.ColumnName;
            foreach (DataRow r in dt.Rows) dtText.Rows.Add(r.ItemArray);
            return dtText;
        }
    }
}
