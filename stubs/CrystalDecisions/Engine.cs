// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine): ReportDocument and the
// report definition objects the program touches. The renderer cannot be had here: a report is its
// name (its layout file or class), its selection formula, the formula field texts the code sets, and
// the rows the formula picks from the program's database (see ReportRows). A report class whose rows
// come from one table without a formula names it with Database.Tables[0].Name. PrintToPrinter and
// ExportToDisk write the report as text (ReportRows.Write).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private string fileName;
        public ReportDocument()
        {
            Database = new Database();
            DataDefinition = new DataDefinition();
            ReportDefinition = new ReportDefinition();
            PrintOptions = new PrintOptions();
        }
        public Database Database { get; private set; }
        public DataDefinition DataDefinition { get; private set; }
        public ReportDefinition ReportDefinition { get; private set; }
        public PrintOptions PrintOptions { get; private set; }
        public string RecordSelectionFormula
        {
            get { return DataDefinition.RecordSelectionFormula; }
            set { DataDefinition.RecordSelectionFormula = value; }
        }
        public virtual string ResourceName { get { return fileName; } set { fileName = value; } }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
        internal DataSet Data;

        /// <summary>Keeps the layout file's name; the layout itself is not read (it may not be there).</summary>
        public virtual void Load(string filename) { fileName = filename; }
        public void SetDatabaseLogon(string user, string password) { SetDatabaseLogon(user, password, null, null); }
        /// <summary>The rows are read through the program's own connection, so the logon is not kept.</summary>
        public void SetDatabaseLogon(string user, string password, string server, string database) { }
        public void SetDataSource(DataTable table)
        {
            var ds = new DataSet();
            ds.Tables.Add(table.Copy());
            Data = ds;
        }
        public void SetDataSource(DataSet dataSet) { Data = dataSet; }
        public void Refresh() { }
        public void Close() { }
        public virtual void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            ReportRows.Write(this, ReportRows.PrintFile(this));
        }
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            ReportRows.Write(this, fileName);
        }
        /// <summary>The name shown for the report: its layout file or class name.</summary>
        public string Name
        {
            get
            {
                string n = fileName ?? ResourceName ?? GetType().Name;
                return System.IO.Path.GetFileNameWithoutExtension(n.Replace('\\', '/'));
            }
        }
    }

    public class ReportClass : ReportDocument
    {
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class Tables : IEnumerable
    {
        private readonly List<Table> list = new List<Table>();
        public Table this[int index] { get { while (list.Count <= index) list.Add(new Table()); return list[index]; } }
        public IEnumerator GetEnumerator() { if (list.Count == 0) list.Add(new Table()); return list.GetEnumerator(); }
    }

    public class Table
    {
        public string Name { get; set; }
        public TableLogOnInfo LogOnInfo { get; } = new TableLogOnInfo();
        public void ApplyLogOnInfo(TableLogOnInfo logonInfo) { }
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
        public string RecordSelectionFormula { get; set; }
    }

    public class FormulaFieldDefinitions : IEnumerable
    {
        internal readonly List<FormulaFieldDefinition> List = new List<FormulaFieldDefinition>();
        public FormulaFieldDefinition this[string name]
        {
            get
            {
                var f = List.Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (f == null) { f = new FormulaFieldDefinition { Name = name }; List.Add(f); }
                return f;
            }
        }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class FormulaFieldDefinition
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class Sections
    {
        private readonly List<Section> list = new List<Section>();
        public Section this[int index] { get { while (list.Count <= index) list.Add(new Section()); return list[index]; } }
    }

    public class Section
    {
    }
}
