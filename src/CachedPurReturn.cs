/*
 * Serves PurReturn to a report cache through ICachedReport, with caching on, database logon info
 * not shared and the timeout taken from CachedReportConstants.DEFAULT_TIMEOUT.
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
	public class CachedPurReturn : Component, ICachedReport
	{
		/// <summary>
		/// Hidden from the property grid and from designer-generated code; the getter is fixed at
		/// true and assignments are dropped.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		/// <summary>
		/// Each call creates a separate PurReturn carrying this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ReportDocument rptdoc = new DRATAVIO.PurReturn() { Site = this.Site } ;
			return rptdoc;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
