/*
 * Provides the repTptQuoteSale report to a report cache through ICachedReport, returning fixed
 * cache settings and a fresh report from each CreateReport call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedrepTptQuoteSale : Component, ICachedReport
	{
		/// <summary>
		/// Browsable(false) and Hidden keep this property out of the property grid and out of
		/// serialized designer code; it always reports true.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
			// The new report receives this component's Site.
			ReportDocument rptdoc = new DRATAVIO.repTptQuoteSale() { Site = this.Site } ;
			return rptdoc;
		}

		/// <summary>
		/// Null on every call, with the request left unread.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
