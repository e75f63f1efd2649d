/*
 * Typed wrapper over the embedded SpeedInvoiceRasmi_CrystalReport.rpt layout, built the same way
 * as SpeedInvoice2_CrystalReport but with only seven parameters in a different order. The
 * resource-name overrides fix which layout the ReportClass base loads, the five Section properties
 * index ReportDefinition.Sections, and the parameter properties index
 * DataDefinition.ParameterFields, all by position on each access.
 */
namespace WebService1.Report
{
    [global::System.Serializable()]
    public class SpeedInvoiceRasmi_CrystalReport : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public SpeedInvoiceRasmi_CrystalReport()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                // The setters of the three overrides have empty bodies, so the layout and
                // generator setting stay fixed whatever a caller assigns.
                return "SpeedInvoiceRasmi_CrystalReport.rpt";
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
                // This name has to equal the manifest name of the embedded .rpt; moving the file
                // to another folder or renaming it changes that name and the report no longer
                // loads.
                return "WebService1.Report.SpeedInvoiceRasmi_CrystalReport.rpt";
            }
            set
            {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Section1 through Section5 read Sections[0] through Sections[4]; if the .rpt has
                // fewer sections, the missing ones throw when read.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Sarbarg1
        {
            get
            {
                // Only Parameter_Sarbarg1 shares its index, 0, with SpeedInvoice2_CrystalReport;
                // every other parameter sits at a different position, for example EndComment1 is 5
                // here and 1 there.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_DiscountText
        {
            get
            {
                // Indexes 1 to 6 follow this report's own parameter order; reordering the
                // parameters in the .rpt without updating these getters silently swaps what each
                // returns.
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_AfzoodehText
        {
            get
            {
                // AfzoodehText is index 2 here and 5 in SpeedInvoice2_CrystalReport.
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_ServiceText
        {
            get
            {
                // ServiceText is index 3 here versus 4 in the other report.
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_CurencyText
        {
            get
            {
                // Parameter_CurencyText keeps this spelling, which differs from
                // Parameter_CurrencyText in SpeedInvoice2_CrystalReport, so shared calling code
                // cannot use one property name for both.
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_EndComment1
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_TotalBarcode
        {
            get
            {
                // Parameter_TotalBarcode at index 6 is the last field mapped, so the .rpt must
                // define at least seven parameters for every getter here to work.
                return this.DataDefinition.ParameterFields[6];
            }
        }
    }
}
