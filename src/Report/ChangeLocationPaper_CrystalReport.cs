/*
 * Typed wrapper over the embedded report ChangeLocationPaper_CrystalReport.rpt. ReportClass uses
 * ResourceName and FullResourceName to find and load the embedded resource, so FullResourceName
 * must match the manifest name exactly. Section1–Section5 and the four parameter properties reach
 * into the loaded definition by position only. They stay correct only while the .rpt keeps five
 * sections and these four parameters in this order. Setters on the overridden properties ignore
 * their input.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace WebService1.Report
{
    public class ChangeLocationPaper_CrystalReport : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public ChangeLocationPaper_CrystalReport() : base() { }

        public override string ResourceName
        {
            get { return "ChangeLocationPaper_CrystalReport.rpt"; }
            // The setter is empty, so the resource name cannot be changed at run time.
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // This is the namespace plus "." plus ResourceName. Renaming the namespace or the .rpt
            // file requires updating this string, or the report will not load.
            get { return "WebService1.Report.ChangeLocationPaper_CrystalReport.rpt"; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // The sections are indexed by position. If the report has fewer sections than a
            // property asks for, reading that property throws.
            get { return this.ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return this.ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return this.ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return this.ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get { return this.ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NewPlaceName
        {
            // Parameter properties map by index, not by name: reordering parameters in the .rpt
            // silently changes which field each property returns.
            get { return this.DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NewDeskNumber
        {
            get { return this.DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_OldDeskNumber
        {
            // Index 2 is tied to OldDeskNumber only through the .rpt's parameter order.
            get { return this.DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_OldPlaceName
        {
            // The last parameter, index 3; the report must define at least four parameters for
            // this to resolve.
            get { return this.DataDefinition.ParameterFields[3]; }
        }
    }
}
