/*
 * Wraps the JournalGstInward report for the Crystal Reports caching layer. The layer reads the
 * fixed cache settings and calls CreateReport to get a fresh report instance. Each setter here
 * discards whatever value is assigned to it.
 */
namespace DRATAVIO
{
    using System.Runtime;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for CachedJournalGstInward.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedJournalGstInward : System.ComponentModel.Component, ICachedReport
    {
        
        public CachedJournalGstInward()
        {
        }
        
        /// <summary>
        /// Always true, so the report is offered for caching; assigning false changes nothing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Read from CachedReportConstants.DEFAULT_TIMEOUT on every call, so this report has no
        /// timeout of its own.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            JournalGstInward rpt = new JournalGstInward();
            // Hands this component's Site to the new report so both sit in the same container; a
            // component that is not sited passes null.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for every request and never reads request, so no report-specific cache key
        /// is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
