/*
 * Shows an inventory report in an embedded print preview, with a progress overlay while data
 * loads. The caller sets Report and PrintCounts and fills both binding sources. ActivateReport
 * then binds them into the report, builds its pages and hands them to the preview.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Client.Reports.Inventory
{
    /// <summary>
    /// Shows one inventory report over the document and its lines.
    /// </summary>
    public partial class InventoryReportsPanel : UserControl, IInventoryReportsView
    {
        private Controls.ProgressPanel _progressPanel = new Controls.ProgressPanel();
        private XtraReport _report;

        public InventoryReportsPanel()
        {
            InitializeComponent();
            // Added after InitializeComponent, so the overlay covers the docked preview and the
            // top panel.
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
        }

        public event EventHandler Closing;

        public event EventHandler Shown;

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                // Keeps the overlay above the preview whenever its visibility changes.
                _progressPanel.BringToFront();
            }
        }

        public XtraReport Report
        {
            set { _report = value; }
        }

        public BindingSource BindingData
        {
            get { return _bindingData; }
        }

        public BindingSource BindingDocument
        {
            get { return _bindingDocument; }
        }

        public bool PrintCounts { get; set; }

        public void ActivateReport()
        {
            IInventoryReport report = _report as IInventoryReport;
            // A report that is null or not an IInventoryReport is left unbuilt, so the preview
            // stays empty.
            if (report == null)
                return;
            report.Document.DataSource = _bindingDocument;
            report.Positions.DataSource = _bindingData;
            report.PrintCounts = PrintCounts;
            _report.CreateDocument();
            _printControl.PrintingSystem = _report.PrintingSystem;
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (_report != null)
                _report.ShowPreviewDialog();
        }
    }
}
