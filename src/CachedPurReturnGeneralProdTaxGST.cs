/*
 * Gives the caching layer the cache settings for the PurReturnGeneralProdTaxGST report and builds
 * new instances of it on demand. The settings are constants: caching on, shared logon off, the
 * default timeout. The empty setters make each setting read-only in practice.
 */
namespace DRATAVIO
{
    using System.Runtime;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for CachedPurReturnGeneralProdTaxGST.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedPurReturnGeneralProdTaxGST : System.ComponentModel.Component, ICachedReport
    {
        
        public CachedPurReturnGeneralProdTaxGST()
        {
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            // Returns true whatever was assigned, so the report is always marked cacheable.
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Fixed at false; the empty setter keeps any caller from turning logon sharing on.
            get
            {
                return false;
            }
            set
            {
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the shared default timeout constant, so changing that constant changes this
                // report's timeout too.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            PurReturnGeneralProdTaxGST rpt = new PurReturnGeneralProdTaxGST();
            // Copies the wrapper's Site, which is null when unsited, onto each newly built report.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null for every request; the request argument is never examined.
            string key = null;
            return key;
        }
    }
}
