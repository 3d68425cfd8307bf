/*
 * Wraps the repInvoicePartyProductDetails report as a cacheable Crystal Reports report.
 * CreateReport builds a fresh instance that carries this component's Site. The cache settings are
 * fixed values: cacheable, no shared database logon, and the default timeout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedrepInvoicePartyProductDetails : Component, ICachedReport
	{
		public CachedrepInvoicePartyProductDetails()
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
			// The setters discard whatever is assigned, so each getter's constant always holds.
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		public virtual ReportDocument CreateReport()
		{
			repInvoicePartyProductDetails rptH = new repInvoicePartyProductDetails();
			rptH.Site = Site;

			return rptH;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// A null key means this wrapper adds nothing per request to the cache key.
			string key = null;

			return key;
		}
	}
}
