/*
 * Supplies new repInstallments report documents to Crystal Reports through the ICachedReport
 * interface. The getters return fixed answers: cacheable, no shared database logon, and the
 * library's default cache timeout. Every setter discards what it is given, so none of these
 * settings can be changed at run time. Each CreateReport call builds a separate report object that
 * shares this component's Site.
 */
#pragma warning disable 1591

namespace DRATAVIO
{
    
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp"), global::System.ComponentModel.DesignTimeVisible(false)]
    public class CachedrepInstallments : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedrepInstallments()
        {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Diagnostics.DebuggerHidden(), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden), global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // Hard-wired to true; the empty setter below means assigning false has no effect.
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
                // Always false, so each report keeps its own database logon rather than sharing
                // one; the setter is ignored.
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
                // Uses the library's DEFAULT_TIMEOUT constant; assigning a different TimeSpan is
                // silently dropped.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Diagnostics.DebuggerStepThrough()]
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // A fresh repInstallments is built on every call, so callers never share one report
            // instance.
            global::CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new repInstallments();
            // Copying Site places the new report in the same component container as this wrapper.
            rpt.Site = this.Site;;
            return rpt;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Diagnostics.DebuggerStepThrough()]
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            // No custom key is produced and the request argument is not read.
            string key = null;
            return key;
        }
    }
}
#pragma warning restore 1591
