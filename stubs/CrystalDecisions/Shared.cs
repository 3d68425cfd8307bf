// Stand-in for Crystal Reports (CrystalDecisions.Shared): logon, export and request types the
// program sets. The renderer itself cannot be had here; see ReportDocument.

namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    public enum ExportFormatType { PortableDocFormat }

    public class ExportOptions { }

    public class RequestContext { }
}
