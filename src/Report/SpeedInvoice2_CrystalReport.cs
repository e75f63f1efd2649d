/*
 * Strongly typed wrapper over the SpeedInvoice2_CrystalReport.rpt layout, embedded in the assembly
 * and loaded by the ReportClass base. Its overrides name that resource, and its read-only
 * properties expose the report's five sections and twelve parameter fields by fixed position, so
 * callers can set values or change formatting without looking items up by name. Each property
 * reads the live ReportDefinition or DataDefinition collection on every access, and the positions
 * hold only while the .rpt keeps the same order.
 */
namespace WebService1.Report
{
    
    [global::System.Serializable()]
    public class SpeedInvoice2_CrystalReport : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        public SpeedInvoice2_CrystalReport()
        {
        }
        
        /// <summary>
        /// ResourceName is the bare file name; the setter discards any value, so the report always
        /// points at this one layout.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "SpeedInvoice2_CrystalReport.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// NewGenerator is fixed at true and ignores assignment.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// FullResourceName must match the manifest name of the embedded .rpt, which is the default
        /// namespace plus folder plus file name, so moving or renaming the file, or changing the
        /// namespace, stops the report from loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "WebService1.Report.SpeedInvoice2_CrystalReport.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Section1 to Section5 map to Sections[0] to Sections[4] in the order the sections appear
        /// in the .rpt; a layout with fewer sections makes the higher getters throw on access.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                // Section2 reads index 1; the Section properties return the live Section objects,
                // so formatting changes made through them apply to this report instance.
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Section5 is the last mapped section, at index 4; a sixth section added to the
                // .rpt gets no property here.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Parameter_Sarbarg1 through Parameter_Kalam are taken from ParameterFields by position 0
        /// to 11, not by name; if parameters in the .rpt are added, removed or reordered, each
        /// index must move with them or a property returns a different parameter.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Sarbarg1
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_EndComment1
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_EndComment2
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_HasArm
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_ServiceText
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_AfzoodehText
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_DiscountText
        {
            get
            {
                // DiscountText sits at index 6 here but at index 1 in
                // SpeedInvoiceRasmi_CrystalReport, so code that fills both reports has to go
                // through each class's own property, not a shared index.
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_CurrencyText
        {
            get
            {
                // This class spells the property Parameter_CurrencyText, while
                // SpeedInvoiceRasmi_CrystalReport names its counterpart Parameter_CurencyText at
                // index 4.
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_PrintCode
        {
            get
            {
                // Parameter_PrintCode and Parameter_PrintAddress, at indexes 8 and 9, have no
                // counterpart property in SpeedInvoiceRasmi_CrystalReport.
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_PrintAddress
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_TotalBarcode
        {
            get
            {
                // Parameter_TotalBarcode is index 10 here and index 6 in the Rasmi report.
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Kalam
        {
            get
            {
                // Parameter_Kalam is the last mapped field, index 11, so this report expects at
                // least twelve parameters, and a shorter list makes this getter throw.
                return this.DataDefinition.ParameterFields[11];
            }
        }
    }
}
