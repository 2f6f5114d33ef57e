// Stand-in for DevExpress DevExpress.XtraReports.UI (not available here): a report subclasses XtraReport and binds a
// DataSource; its document lists the DataSource rows (the browsable fields of DataMember's list) in a table, shown in
// the printing system's preview or printed.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport : Component
    {
        public XtraReport() { PrintingSystem = new PrintingSystem(); }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public PrintingSystem PrintingSystem { get; private set; }

        public void CreateDocument() { new ReportLink(this).CreateDocument(PrintingSystem); }
        public void ShowPreviewDialog() { CreateDocument(); PrintingSystem.PreviewFormEx.ShowDialog(); }
        /// <summary>
        /// Opens the modal preview, whereas DevExpress's ShowPreview shows a modeless one.
        /// </summary>
        public void ShowPreview() { ShowPreviewDialog(); }
        public void Print()
        {
            CreateDocument();
            using (var doc = PrintingSystem.CreatePrintDocument()) doc.Print();
        }

        sealed class ReportLink : Link
        {
            readonly XtraReport report;
            public ReportLink(XtraReport report) { this.report = report; }

            /// <summary>
            /// Lists every browsable non-list field as an equal-width table column, whereas a real
            /// XtraReport prints only the controls placed in its bands.
            /// </summary>
            protected override void CreateDetail(BrickGraphics graph)
            {
                var list = report.DataSource == null ? null : ListBindingHelper.GetList(report.DataSource, report.DataMember) as IList;
                if (list == null) return;
                var props = ListBindingHelper.GetListItemProperties(list).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable && !typeof(IList).IsAssignableFrom(p.PropertyType)).ToList();
                if (props.Count == 0) return;
                float w = graph.ClientPageSize.Width / props.Count, y = 0;
                var bold = new Font(graph.Font, FontStyle.Bold);
                foreach (var row in new object[] { null }.Concat(list.Cast<object>()))
                {
                    var cells = props.Select(p => row == null ? p.DisplayName : p.Converter.ConvertToString(p.GetValue(row))).ToList();
                    var font = row == null ? bold : Control.DefaultFont;
                    float h = cells.Max(c => graph.MeasureHeight(c, font, w));
                    graph.Font = font;
                    for (int i = 0; i < cells.Count; i++) graph.DrawString(cells[i], Color.Black, new RectangleF(i * w, y, w, h), BorderSide.All);
                    y += h;
                }
            }
        }
    }
}
