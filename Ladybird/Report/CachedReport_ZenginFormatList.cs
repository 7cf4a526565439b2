/*
 * A report-cache component that, when asked, builds a new Report_ZenginFormatList and attaches its
 * own Site to it. It reports fixed cache settings: it is cacheable, it does not share database
 * logon information, and it uses the default timeout. Its setters ignore every value they are
 * given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Ladybird.Report
{
	/// <summary>
	/// CachedReport_ZenginFormatList の概要の説明です。
	/// </summary>
	[ToolboxBitmapAttribute(typeof(ExportOptions),"report.bmp")]
	public class CachedReport_ZenginFormatList : System.ComponentModel.Component, ICachedReport
	{
		public CachedReport_ZenginFormatList()
		{
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			// The assigned value is discarded, so IsCacheable always returns true.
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
			Report_ZenginFormatList rpt = new Report_ZenginFormatList();
			// The new report takes this component's Site, so it sits in the same container as this
			// component.
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// The request is not used; the key is always null.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Null を返した場合、レポートはキャッシュされません。
			string key = null;

			return key;
		}
	}
}
