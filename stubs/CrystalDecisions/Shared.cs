// Stand-in for Crystal Reports (CrystalDecisions.Shared): logon, export and request types the
// program sets. The renderer itself cannot be had here; see ReportDocument.
using System;
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
        public string TableName { get; set; }
    }

    public class TableLogOnInfos : List<TableLogOnInfo> { }

    public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40, ExcelRecord, Text, CharacterSeparatedValues, TabSeperatedText, EditableRTF, Xml, RPTR, ExcelWorkbook }
    public enum ExportDestinationType { NoDestination, DiskFile, ExchangeFolder, MicrosoftMail }

    public interface IExportFormatOptions { }
    public interface IExportDestinationOptions { }

    public class DiskFileDestinationOptions : IExportDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public IExportDestinationOptions ExportDestinationOptions { get; set; }
        public IExportFormatOptions ExportFormatOptions { get; set; }
        public IExportFormatOptions FormatOptions { get { return ExportFormatOptions; } set { ExportFormatOptions = value; } }
        public IExportDestinationOptions DestinationOptions { get { return ExportDestinationOptions; } set { ExportDestinationOptions = value; } }
    }

    public enum PaperOrientation { DefaultPaperOrientation, Portrait, Landscape }
    public enum PaperSize { DefaultPaperSize, PaperA4 = 9, PaperLetter = 1, PaperLegal = 5 }

    public class RequestContext { }
}
