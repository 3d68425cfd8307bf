// Stand-in for Crystal Reports: what the renderer would compute, from the program's own data.
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class ReportRows
    {
        internal static string PrintFile(ReportDocument r)
        {
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, r.Name + ".txt");
        }
        internal static void Write(ReportDocument r, string file) { }
    }
}
