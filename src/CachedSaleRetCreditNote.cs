/*
 * Connects the SaleRetCreditNote report to a report cache through ICachedReport; CreateReport
 * builds each report instance, while the properties answer with fixed values.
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
	public class CachedSaleRetCreditNote : Component, ICachedReport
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

		/// <summary>
		/// Fixed at false, so database logon info is not shared; the empty setter drops any
		/// assignment.
		/// </summary>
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
		/// Returns a new SaleRetCreditNote per call with this component's Site, which is null when
		/// the component is unsited.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ReportDocument rptdoc = new DRATAVIO.SaleRetCreditNote() { Site = this.Site } ;
			return rptdoc;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
