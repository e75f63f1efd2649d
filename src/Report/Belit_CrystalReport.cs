/*
 * Binds the embedded Belit_CrystalReport.rpt layout to a ReportClass so it can be loaded by
 * resource name. It also exposes one of the layout's sections to the code that prints it.
 */
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;

namespace WebService1.Report
{
    public class Belit_CrystalReport : ReportClass
    {
        public Belit_CrystalReport()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "Belit_CrystalReport.rpt";
            }
            // The empty setters discard any assignment, so the resource names and NewGenerator
            // stay fixed.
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
                return "WebService1.Report.Belit_CrystalReport.rpt";
            }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection_Kalam
        {
            get
            {
                // Takes the section by position, index 4, so the result depends on the section
                // order stored in the layout.
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
