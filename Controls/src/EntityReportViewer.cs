using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Controls
{
    /// <summary>
    /// Report viewer of the report panels: the path and data sources go to its local report, and
    /// RefreshReport shows the report.
    /// </summary>
    public partial class EntityReportViewer : UserControl
    {
        public EntityReportViewer()
        {
            InitializeComponent();
        }

        public ReportViewer ReportViewer
        {
            get { return _reportViewer; }
        }

        /// <summary>
        /// Path of the .rdlc, relative to the program folder.
        /// </summary>
        public string ReportPath
        {
            get { return _reportViewer.LocalReport.ReportPath; }
            set { _reportViewer.LocalReport.ReportPath = value; }
        }

        public ReportDataSourceCollection DataSources
        {
            get { return _reportViewer.LocalReport.DataSources; }
        }

        public IReportParametersControl ReportParametersControl { get; set; }

        public void RefreshReport()
        {
            _reportViewer.RefreshReport();
        }
    }
}
