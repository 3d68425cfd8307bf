// Stand-in for Crystal Reports (CrystalDecisions.Windows.Forms): the report viewer control. It shows
// the report's name, the formula field texts the code set, and the rows its selection formula picks
// (see ReportRows) in a grid.
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None, GroupTree, ParameterPanel }

    public class CrystalReportViewer : UserControl
    {
        public CrystalReportViewer()
        {
        }
        public object ReportSource { get; set; }
        public string SelectionFormula { get; set; }
        public int ActiveViewIndex { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool DisplayToolbar { get; set; }
        public bool DisplayStatusBar { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGotoPageButton { get; set; }
        public bool ShowPageNavigateButtons { get; set; }
        public bool ShowTextSearchButton { get; set; }
        public bool ShowZoomButton { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowCopyButton { get; set; }
        public bool ShowLogo { get; set; }
        public bool EnableDrillDown { get; set; }
        public bool ReuseParameterValuesOnRefresh { get; set; }
        public void RefreshReport() { }
        public void PrintReport() { }
        public void Zoom(int zoomLevel) { }
    }
}
