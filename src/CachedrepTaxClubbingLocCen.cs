/*
 * Wraps the repTaxClubbingLocCen report for the Crystal Reports caching interface ICachedReport.
 * IsCacheable, ShareDBLogonInfo and CacheTimeOut return constants (true, false, and the library
 * default timeout), and their setters do nothing. CreateReport builds a new repTaxClubbingLocCen
 * on each call and gives it this component's Site. GetCustomizedCacheKey returns null without
 * looking at the request.
 */
#pragma warning disable 1591

namespace DRATAVIO
{

    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp"), 
    global::System.ComponentModel.DesignTimeVisible(false)]
    public class CachedrepTaxClubbingLocCen : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedrepTaxClubbingLocCen()
        {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden), global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // Fixed at true regardless of assignment, because the setter body is empty.
                return true;
            }
            set
            {
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden), global::System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Fixed at false: reports made here do not share a database logon, and setting the
                // property changes nothing.
                return false;
            }
            set
            {
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden), global::System.ComponentModel.Browsable(false)]
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                // Returns the library's DEFAULT_TIMEOUT constant; any value assigned through the
                // setter is lost.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Diagnostics.DebuggerStepThrough()]
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Each call creates its own repTaxClubbingLocCen, so every caller gets an independent
            // report object.
            global::CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new repTaxClubbingLocCen();
            // The new report inherits this component's Site and so joins the same container.
            rpt.Site = this.Site;;
            return rpt;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Diagnostics.DebuggerStepThrough()]
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            // The request is ignored and no custom cache key is returned.
            string key = null;
            return key;
        }
    }
}
#pragma warning restore 1591
