// Stand-in for SAP Crystal Reports for .NET (CrystalDecisions.*), a Windows report renderer that can't be
// had here. Only the members that the service calls. The .rpt layouts are not in the project, so sections,
// report objects and parameter fields are made on first use by name or index. PrintToPrinter is the
// printer: it writes the job as a text file into the folder named by the environment variable PRINT_SPOOL.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace CrystalDecisions.Shared
{
    public class ExportOptions { }
    public interface IParameterField { string Name { get; } }
    public class RequestContext { }
    public enum Alignment { DefaultAlign, LeftAlign, HorizontalCenterAlign, RightAlign, Justified }
    public enum LineStyle { NoLine, SingleLine, DoubleLine, DashLine, DotLine }
    public enum PaperOrientation { DefaultPaperOrientation, Portrait, Landscape }
    public enum PaperSource { Upper = 1, Lower = 2, Middle = 3, Manual = 4, Envelope = 5, EnvManual = 6, Auto = 7 }
    public enum PaperSize { DefaultPaperSize = 0 }
    public struct PageMargins
    {
        public int topMargin;
        public int bottomMargin;
        public int leftMargin;
        public int rightMargin;
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport { }
    public class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using CrystalDecisions.Shared;

    public class ReportDocument : Component
    {
        static int jobNumber;
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        DataSet dataSource;

        public void SetDataSource(DataSet dataSet) { dataSource = dataSet; }

        public void SetParameterValue(string name, object value) { DataDefinition.ParameterFields[name].Value = value; }

        /// <summary>
        /// Collation and the page range are ignored, so the whole report always goes out as one
        /// job, where Crystal Reports prints only startPageN to endPageN. Of the print options only
        /// PrinterName reaches the job. Paper size, source and orientation change nothing, and
        /// margins change only PageContentWidth.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            var job = new StringBuilder();
            job.AppendLine("Report: " + GetType().Name);
            job.AppendLine("Printer: " + PrintOptions.PrinterName);
            job.AppendLine("Copies: " + nCopies);
            foreach (var parameter in DataDefinition.ParameterFields.Named.Where(p => p.Value != null))
                job.AppendLine("Parameter " + parameter.Name + " = " + Format(parameter.Value));
            foreach (var section in ReportDefinition.Sections.Named)
            {
                if (section.SectionFormat.EnableSuppress) job.AppendLine("Suppressed " + section.Name);
                foreach (var item in section.ReportObjects.Named)
                {
                    if (item.Text != null) job.AppendLine("Text " + section.Name + "." + item.Name + " = " + item.Text);
                    if (item.ObjectFormat.EnableSuppress) job.AppendLine("Suppressed " + section.Name + "." + item.Name);
                }
            }
            if (dataSource != null)
                foreach (DataTable table in dataSource.Tables)
                {
                    job.AppendLine("Table " + table.TableName);
                    foreach (DataRow row in table.Rows)
                        job.AppendLine("Row " + string.Join("; ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + Format(row[c]))));
                }
            string spool = Environment.GetEnvironmentVariable("PRINT_SPOOL") ?? Path.GetTempPath();
            Directory.CreateDirectory(spool);
            string file = string.Format("{0:yyyyMMddHHmmssfff}-{1:D5}-{2}.txt", DateTime.Now, Interlocked.Increment(ref jobNumber), GetType().Name);
            File.WriteAllText(Path.Combine(spool, file), job.ToString(), new UTF8Encoding(false));
        }

        static string Format(object value)
        {
            if (value is byte[] bytes) return "<" + bytes.Length + " bytes>";
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Close() { dataSource = null; }
    }

    public class ReportClass : ReportDocument
    {
        public ReportClass() { }
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public PaperSize PaperSize { get; set; }
        public PaperSource PaperSource { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
        PageMargins margins;
        public void ApplyPageMargins(PageMargins margins) { this.margins = margins; }
        // An 80 mm till roll in twips, less the margins.
        public int PageContentWidth { get { return 4535 - margins.leftMargin - margins.rightMargin; } }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    /// <summary>Items of a layout that is not in the project: each is made on first use by its name.</summary>
    public class MadeOnFirstUse<T>
    {
        readonly Dictionary<string, T> byName = new Dictionary<string, T>();
        readonly Func<string, T> make;
        internal MadeOnFirstUse(Func<string, T> make) { this.make = make; }
        internal IEnumerable<T> Named { get { return byName.Values; } }
        public T this[string name]
        {
            get
            {
                T found;
                if (!byName.TryGetValue(name, out found)) byName[name] = found = make(name);
                return found;
            }
        }
    }

    public class Sections : MadeOnFirstUse<Section>
    {
        internal Sections() : base(name => new Section(name)) { }
        // The designer's section n is named "Section" + (n + 1).
        public Section this[int index] { get { return this["Section" + (index + 1)]; } }
    }

    public class Section
    {
        internal Section(string name) { Name = name; }
        public string Name { get; }
        public int Height { get; set; }
        public ReportObjects ReportObjects { get; } = new ReportObjects();
        public SectionFormat SectionFormat { get; } = new SectionFormat();
    }

    public class SectionFormat
    {
        public bool EnableSuppress { get; set; }
    }

    // Without the layout the kind of a named object is unknown, so an object made on first use is of
    // every kind: each kind below derives from the one before.
    public class ReportObjects : MadeOnFirstUse<ReportObject>
    {
        internal ReportObjects() : base(name => new BlobFieldObject { Name = name }) { }
    }

    public class ReportObject
    {
        public string Name { get; internal set; }
        public ObjectFormat ObjectFormat { get; } = new ObjectFormat();
        /// <summary>
        /// Position, size, colour, font and border are only stored and never change the spooled
        /// job, unlike the laid-out page in Crystal Reports.
        /// </summary>
        public int Left { get; set; }
        public int Top { get; set; }
        internal string Text;
    }

    public class FieldObject : ReportObject
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public System.Drawing.Color Color { get; set; }
        public System.Drawing.Font Font { get; private set; }
        public Border Border { get; } = new Border();
        public void ApplyFont(System.Drawing.Font font) { Font = font; }
    }

    public class TextObject : FieldObject
    {
        public new string Text { get { return base.Text; } set { base.Text = value; } }
    }

    public class BoxObject : TextObject
    {
        public int Right { get; set; }
        public int Bottom { get; set; }
        public bool EnableExtendToBottomOfSection { get; set; }
    }

    public class LineObject : BoxObject { }

    /// <summary>
    /// Crystal Reports keeps these kinds apart under ReportObject, so a cast to a kind that an
    /// object is not throws there, while here every cast succeeds.
    /// </summary>
    public class BlobFieldObject : LineObject { }

    public class ObjectFormat
    {
        public bool EnableSuppress { get; set; }
        public Alignment HorizontalAlignment { get; set; }
    }

    public class Border
    {
        public LineStyle LeftLineStyle { get; set; }
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }

    public class ParameterFieldDefinitions : MadeOnFirstUse<ParameterFieldDefinition>
    {
        internal ParameterFieldDefinitions() : base(name => new ParameterFieldDefinition(name)) { }
        public ParameterFieldDefinition this[int index] { get { return this["Parameter" + (index + 1)]; } }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition(string name) { Name = name; }
        public string Name { get; }
        internal object Value;
    }
}
