// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms), not available here: the local report reads the
// .rdlc (RDL XML), checks the data sources it declares and lays out each dataset's rows with the fields listed there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public interface IReportViewerMessages
    {
    }

    public sealed class ReportDataSource
    {
        internal readonly string Name;
        internal readonly object Value;

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public sealed class ReportParameter
    {
        internal readonly string Name;
        internal readonly string Value;

        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public sealed class SubreportProcessingEventArgs : EventArgs
    {
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();

        public ReportDataSourceCollection DataSources
        {
            get { return _dataSources; }
        }
    }

    public sealed partial class LocalReport
    {
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();
        private readonly Dictionary<string, string> _parameters = new Dictionary<string, string>();
        private string _reportPath;

        public event SubreportProcessingEventHandler SubreportProcessing;

        /// <summary>Relative paths are taken from the program's folder; backslashes are allowed.</summary>
        public string ReportPath
        {
            get { return _reportPath; }
            set
            {
                if (value != _reportPath)
                    _parameters.Clear();
                _reportPath = value;
            }
        }

        public ReportDataSourceCollection DataSources
        {
            get { return _dataSources; }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<string> declared = All(Load(_reportPath), "ReportParameter").Select(p => (string)p.Attribute("Name")).ToList();
            foreach (ReportParameter parameter in parameters)
            {
                if (!declared.Contains(parameter.Name))
                    throw new ArgumentException(string.Format("An attempt was made to set a report parameter '{0}' that is not defined in this report.", parameter.Name));
                _parameters[parameter.Name] = parameter.Value;
            }
        }

        internal ProcessedReport Process()
        {
            XDocument definition = Load(_reportPath);
            ProcessedReport report = new ProcessedReport();
            report.Title = Child(definition.Root, "Description") ?? Path.GetFileNameWithoutExtension(Normalize(_reportPath));
            foreach (XElement parameter in All(definition, "ReportParameter"))
            {
                string name = (string)parameter.Attribute("Name"), value;
                _parameters.TryGetValue(name, out value);
                // Default values declared for a parameter are ignored here, and a parameter never
                // passed to SetParameters prints with an empty value. Report Viewer uses the
                // definition's default and refuses to run when a required value is missing.
                report.Parameters.Add((Child(parameter, "Prompt") ?? name) + ": " + value);
            }
            AddTables(report, definition, _dataSources);
            foreach (XElement subreport in All(definition, "Subreport"))
            {
                string path = Path.Combine(Path.GetDirectoryName(Normalize(_reportPath)), Child(subreport, "ReportName") + ".rdlc");
                SubreportProcessingEventArgs args = new SubreportProcessingEventArgs();
                // The event fires once per Subreport element with empty args, so a handler cannot
                // tell which subreport is asked for. Report Viewer fills in ReportPath and the
                // data source names and raises the event for every instance of the subreport.
                if (SubreportProcessing != null)
                    SubreportProcessing(this, args);
                AddTables(report, Load(path), args.DataSources);
            }
            return report;
        }

        private static void AddTables(ProcessedReport report, XDocument definition, ReportDataSourceCollection sources)
        {
            foreach (XElement set in All(definition, "DataSet"))
            {
                string name = (string)set.Attribute("Name");
                ReportDataSource source = sources.FirstOrDefault(s => s.Name == name);
                if (source == null)
                    throw new InvalidOperationException(string.Format("A data source instance has not been supplied for the data source '{0}'.", name));
                // Fields defined by an expression instead of a DataField are left out, while
                // Report Viewer computes them.
                List<XElement> fields = All(set, "Field").Where(f => Child(f, "DataField") != null).ToList();
                ProcessedTable table = new ProcessedTable();
                table.Name = name;
                table.Columns = fields.Select(f => (string)f.Attribute("Name")).ToArray();
                foreach (object row in Rows(source.Value))
                    table.Rows.Add(fields.Select(f => Read(row, Child(f, "DataField"))).ToArray());
                report.Tables.Add(table);
            }
        }

        private static IEnumerable Rows(object value)
        {
            IListSource listSource = value as IListSource;
            if (listSource != null)
                return listSource.GetList();
            if (value == null)
                return new object[0];
            return value as IEnumerable ?? new[] { value };
        }

        private static string Read(object row, string field)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(field, true);
            return property == null ? "" : Convert.ToString(property.GetValue(row));
        }

        private static string Normalize(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static XDocument Load(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("The report definition for report '' has not been specified.");
            string full = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Normalize(path));
            if (!File.Exists(full))
                throw new FileNotFoundException(string.Format("The report definition '{0}' could not be found.", full), full);
            return XDocument.Load(full);
        }

        private static IEnumerable<XElement> All(XContainer container, string name)
        {
            return container.Descendants().Where(e => e.Name.LocalName == name);
        }

        private static string Child(XElement element, string name)
        {
            XElement child = element.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return child == null ? null : child.Value;
        }
    }

    internal sealed class ProcessedReport
    {
        internal string Title;
        internal readonly List<string> Parameters = new List<string>();
        internal readonly List<ProcessedTable> Tables = new List<ProcessedTable>();

        /// <summary>The report as printed lines of cells; true marks a bold line.</summary>
        internal List<KeyValuePair<string[], bool>> Lines()
        {
            List<KeyValuePair<string[], bool>> lines = new List<KeyValuePair<string[], bool>>();
            lines.Add(new KeyValuePair<string[], bool>(new[] { Title }, true));
            foreach (string parameter in Parameters)
                lines.Add(new KeyValuePair<string[], bool>(new[] { parameter }, false));
            foreach (ProcessedTable table in Tables)
            {
                lines.Add(new KeyValuePair<string[], bool>(new[] { table.Name }, true));
                lines.Add(new KeyValuePair<string[], bool>(table.Columns, true));
                foreach (string[] row in table.Rows)
                    lines.Add(new KeyValuePair<string[], bool>(row, false));
            }
            return lines;
        }
    }

    internal sealed class ProcessedTable
    {
        internal string Name;
        internal string[] Columns;
        internal readonly List<string[]> Rows = new List<string[]>();
    }
}
