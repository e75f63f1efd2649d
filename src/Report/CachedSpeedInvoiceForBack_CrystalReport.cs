/*
 * Lets a report source create and cache SpeedInvoiceForBack_CrystalReport instances by
 * implementing ICachedReport. Caching is always enabled, database logon info is never shared, and
 * entries expire after the library's default timeout. Each of these properties ignores
 * assignments. Cache keys come from the report document because GetCustomizedCacheKey returns
 * null.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing;
using CrystalDecisions.ReportSource;

namespace WebService1.Report
{
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedSpeedInvoiceForBack_CrystalReport : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedSpeedInvoiceForBack_CrystalReport()
        {
        }

        #region ICachedReport Members
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            // Assignments are discarded, so caching cannot be switched off through this property.
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            // Always false, so each cached report keeps its own database logon information.
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Returns a fresh report on every call; the caching layer decides how often that happens.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            SpeedInvoiceForBack_CrystalReport rpt = new SpeedInvoiceForBack_CrystalReport();
            // Passes on this component's Site, which is null if the component was never placed in
            // a container.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            String key = null;
            // The default cache key is produced internally by ReportDocument.GetCacheKey()
            // Simply return null to use the default key.
            return key;
        }

        #endregion
    }
}
