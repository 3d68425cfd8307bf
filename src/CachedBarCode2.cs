using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace DRATAVIO
{
    /// <summary>
    /// Cache wrapper for BarCode2. It is cacheable with the default timeout and does not share
    /// database logon info.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedBarCode2 : Component, ICachedReport
    {
        public CachedBarCode2() { }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call builds a new BarCode2 that carries this component's Site.
            ReportDocument rptDoc = new BarCode2();
            rptDoc.Site = this.Site;
            return rptDoc;
        }
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null supplies no custom cache key.
            string key = null;
            return key;
        }
    }
}
