/*
 * Wraps the Sale report for a report cache: CreateReport hands out new Sale instances, and the
 * remaining members report fixed cache settings whose setters ignore every assignment.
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
	public class CachedSale : Component, ICachedReport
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

		/// <summary>
		/// Timeout comes from CachedReportConstants.DEFAULT_TIMEOUT on each read; a value assigned
		/// here is discarded.
		/// </summary>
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
			ReportDocument rptdoc = new DRATAVIO.Sale() { Site = this.Site } ;
			return rptdoc;
		}

		/// <summary>
		/// Always null, whatever the request contains; the argument is never read.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
