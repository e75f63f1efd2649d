/*
 * Wraps CustomerPaper_CrystalReport for the Crystal Reports cache. Through ICachedReport it
 * reports whether and for how long a report may be kept, and CreateReport builds a fresh report
 * instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace WebService1.Report
{
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCustomerPaper_CrystalReport : Component, ICachedReport
    {
        public CachedCustomerPaper_CrystalReport()
        {
        }

        
        /// <summary>
        /// These answers are fixed and every setter ignores its value: the report is always
        /// cacheable, never shares logon info, and always uses
        /// CachedReportConstants.DEFAULT_TIMEOUT.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            CustomerPaper_CrystalReport rpt = new CustomerPaper_CrystalReport();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Ignores the request and always returns null, so no request-specific cache key is ever
        /// supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;

            return key;
        }

    }
}
