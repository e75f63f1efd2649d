/*
 * Wraps an embedded Crystal Reports layout as a typed report class, plus a component through which
 * the report engine can create and cache instances of it. SpeedInvoiceKitchen_CrystalReport names
 * the embedded .rpt resource the layout is loaded from. It also exposes the layout's first five
 * sections and its first parameter field by position. The cached class builds a fresh report that
 * shares its own Site and reports a fixed caching policy. Every overridden property here has an
 * empty setter, so assignments to them are silently ignored.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System.ComponentModel;
using System.Drawing;

namespace WebService1.Report
{
    #region " SpeedInvoiceKitchen_CrystalReport "
    public class SpeedInvoiceKitchen_CrystalReport : ReportClass
    {
    	public SpeedInvoiceKitchen_CrystalReport()
    	{
    	}
    	
        public override string ResourceName
        { 
            get
            {
                // Both resource names must match the embedded .rpt file for the layout to be
                // found; renaming the file or moving the namespace breaks loading.
                return "SpeedInvoiceKitchen_CrystalReport.rpt";
            }
            set
            {
            }
        }
        
        public override bool NewGenerator
        { 
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string FullResourceName
        { 
            get
            {
                return "WebService1.Report.SpeedInvoiceKitchen_CrystalReport.rpt";
            }
            set
            {
            }
        }
        
        // Sections
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Sections are fetched by index, so reordering sections in the designer changes
                // which section each property returns; an index past the last section throws.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        // Parameter fields
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PlaceName
        {
            get
            {
                // Assumes the parameter at position 0 is PlaceName; adding or reordering
                // parameters in the layout changes what this returns.
                return ((IParameterField)(this.DataDefinition.ParameterFields[0]));
            }
        }
    }
    
    #endregion
    
    #region " CachedSpeedInvoiceKitchen_CrystalReport "
    
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedSpeedInvoiceKitchen_CrystalReport : Component, ICachedReport
    {
    	public CachedSpeedInvoiceKitchen_CrystalReport()
    	{
    	}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always reports true, and the empty setter means caching cannot be switched off
                // by assignment.
                return true;
            }

            set
            {}
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always reports false, whatever is assigned.
                return false;
            }

            set
            {}
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // The timeout is the library's default constant and cannot be changed through this
                // property.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }

            set
            {}
        }
        
        public virtual ReportDocument CreateReport()
        {
            SpeedInvoiceKitchen_CrystalReport rpt = new SpeedInvoiceKitchen_CrystalReport();
            // The new report takes this component's Site, so both sit in the same container.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // A null key means no request-specific key is supplied, so this method does not tell
            // requests apart.
            string key = null;
            
            return key;
        }
    }
    
    #endregion
}
