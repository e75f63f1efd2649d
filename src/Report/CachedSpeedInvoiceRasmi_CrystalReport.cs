/*
 * Plays the same cache role for SpeedInvoiceRasmi_CrystalReport: CreateReport builds a fresh
 * report whenever the Crystal Reports cache asks, and the fixed properties mark it cacheable, with
 * no shared logon details and the library's default timeout. Their setters have empty bodies, so
 * assigning any of them does nothing.
 */
namespace WebService1.Report
{

    /// <summary>
    /// Summary description for CachedSpeedInvoiceRasmi_CrystalReport.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedSpeedInvoiceRasmi_CrystalReport : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedSpeedInvoiceRasmi_CrystalReport()
        {
        }

        /// <summary>
        /// These attributes hide the property from the designer's property grid and from code
        /// serialization.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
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
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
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

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                // DEFAULT_TIMEOUT comes from CachedReportConstants, so the expiry follows the
                // library rather than a value set here.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            global::WebService1.Report.SpeedInvoiceRasmi_CrystalReport rpt = new global::WebService1.Report.SpeedInvoiceRasmi_CrystalReport();
            // The new report is sited in this component's container; a null Site carries over as
            // null.
            rpt.Site = this.Site;
            return rpt;
        }

        
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            // A null key means the default one applies and the request is not consulted, so only
            // what the default key covers separates cached copies.
            string key = null;
            
            // The default cache key is produced by concatenating the following strings (in same order):
            // --the report's full resource name
            // --SelectFormula property of the report document
            // --ParameterFieldInfo.ToString
            // --LogOnInfo.ToString
            // --If the report uses saved data, the ReportDocument.FormatEngine.ToString
            // --If the report is drill down sub report, the ReportDocument.DataDefController.ToString
            
            return key;
        }

    }

}
