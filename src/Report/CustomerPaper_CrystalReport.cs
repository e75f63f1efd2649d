/*
 * Typed wrapper around the embedded CustomerPaper_CrystalReport.rpt layout. It tells the
 * ReportClass base which resource to load and exposes the layout's eight sections and nine
 * parameter fields as named properties. Each property reaches its object by a fixed position in
 * ReportDefinition.Sections or DataDefinition.ParameterFields. The names therefore hold only while
 * the .rpt keeps that order.
 */
using System.ComponentModel;
using System.Security.Permissions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace WebService1.Report
{
    public class CustomerPaper_CrystalReport : ReportClass
    {
        #region Class Constructor

        public CustomerPaper_CrystalReport() 
        { 
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The setters are empty, so these resource names cannot be changed. FullResourceName must
        /// match the namespace-qualified name under which the .rpt is embedded in the assembly, or
        /// the report cannot be loaded.
        /// </summary>
        public override string ResourceName
        {
            get { return "CustomerPaper_CrystalReport.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "WebService1.Report.CustomerPaper_CrystalReport.rpt"; }
            set { }
        }

        #endregion

        #region Report Sections

        /// <summary>
        /// Browsable(false) and the Hidden serialization setting keep this property out of the
        /// property grid and out of designer-generated code. The same pair marks every section and
        /// parameter below.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Indexes 0 to 7 must line up with the order of sections in the layout. Nothing checks
            // the property names against the sections they return.
            get { return ReportDefinition.Sections[0]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection3
        {
            // Indexes 5 and 6 are both report-footer sections, with ReportFooterSection3 before
            // ReportFooterSection2, so the numbers in the names do not give their order.
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection2
        {
            get { return ReportDefinition.Sections[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[7]; }
        }

        #endregion

        #region ParameterFields
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_InvoiceDate
        {
            // Indexes 0 to 8 must match the order in which the .rpt defines its parameters. For
            // example, if a parameter were inserted before InvoiceTime in the layout,
            // Parameter_InvoiceTime would return that new field, and values set through it would
            // reach the wrong parameter.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_InvoiceTime
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Sarbarg1
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Sarbarg2
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DeskNumber
        {
            get { return DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SpeedInvoiceId
        {
            get { return DataDefinition.ParameterFields[5]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_PlaceName
        {
            get { return DataDefinition.ParameterFields[6]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_FooterText
        {
            get { return DataDefinition.ParameterFields[7]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Outer
        {
            get { return DataDefinition.ParameterFields[8]; }
        }
        #endregion

    }
}
