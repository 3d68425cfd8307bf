/*
 * Makes the Outstanding report available to a report cache through ICachedReport. The cache reads
 * the fixed settings and calls CreateReport whenever it needs a report object. All three property
 * setters discard their values, so changing caching, logon sharing or the timeout means overriding
 * the virtual members.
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
	public class CachedOutstanding : Component, ICachedReport
	{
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

		public virtual ReportDocument CreateReport()
		{
			ReportDocument rptdoc = new DRATAVIO.Outstanding() { Site = this.Site } ;
			return rptdoc;
		}

		/// <summary>
		/// Returns null for any request; the request argument is not read.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
