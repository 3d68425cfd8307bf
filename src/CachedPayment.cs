/*
 * Supplies a Crystal Reports cache entry for the Payment report. CreateReport builds a new Payment
 * document and hands it this component's Site. The cache properties return fixed values: caching
 * on, no shared database logon and the default timeout.
 */
using System;
using System.ComponentModel;
using System.Resources;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;

namespace DRATAVIO
{
  [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
  public class CachedPayment : Component, ICachedReport
  {
    // Constructor
    public CachedPayment()
    {
    }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool IsCacheable
    {
        get
        {
            return true;
        }
        // This setter, and the ones below, discard the value, so assignments from the designer or
        // from code have no effect.
        set
        {
        }
    }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual TimeSpan CacheTimeOut
    {
    	get
      	{
        	return CachedReportConstants.DEFAULT_TIMEOUT;
      	}
    	set
      	{
      	}
    }
    // This method creates an instance of the ReportDocument class.
    public virtual ReportDocument CreateReport()
    {
        // Open report.
        ReportDocument reportDocument = new Payment();
        reportDocument.Site = this.Site;
        // return the report.
        return reportDocument;
    }
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
        // Returns null, so no customized cache key is supplied.
        string key = null;
        return key;
    }
  }
}
