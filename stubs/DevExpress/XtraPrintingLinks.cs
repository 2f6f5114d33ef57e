// Stand-in for DevExpress DevExpress.XtraPrintingLinks (not available here): CompositeLink joins the documents of its
// links in order; RichTextBoxLink prints the lines of a RichTextBox wrapped to the page width.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrintingLinks
{
    public enum RichTextPrintFormat { ClientPageSize, RichTextBoxSize }

    public partial class CompositeLink : Link
    {
        public CompositeLink() { }
        public CompositeLink(IContainer container) : base(container) { }
        public CompositeLink(PrintingSystem ps) : base(ps) { }
        public List<Link> Links { get; } = new List<Link>();

        public override void CreateDocument(PrintingSystem ps)
        {
            PrintingSystem = ps;
            var bands = new List<DocBand>();
            foreach (var link in Links)
            {
                link.CreateDocument(ps);
                bands.AddRange(link.Bands);
            }
            Bands = bands;
            ps.Document = bands;
            ps.PageHeaderFooter = PageHeaderFooter;
        }
    }

    public partial class RichTextBoxLink : Link
    {
        public RichTextBoxLink() { }
        public RichTextBoxLink(PrintingSystem ps) : base(ps) { }
        public RichTextBox RichTextBox { get; set; }
        public RichTextPrintFormat PrintFormat { get; set; }

        /// <summary>
        /// Prints only the box's plain lines, all in its one Font and ForeColor, so the rich
        /// formatting that the DevExpress RichTextBoxLink keeps is dropped here.
        /// </summary>
        protected override void CreateDetail(BrickGraphics graph)
        {
            if (RichTextBox == null) return;
            float width = PrintFormat == RichTextPrintFormat.ClientPageSize ? graph.ClientPageSize.Width : RichTextBox.Width;
            graph.Font = RichTextBox.Font;
            graph.StringFormat = new BrickStringFormat(RichTextBox.WordWrap ? 0 : StringFormatFlags.NoWrap);
            float y = 0;
            foreach (string line in RichTextBox.Lines)
            {
                float h = graph.MeasureHeight(line.Length == 0 ? " " : line, graph.Font, width);
                graph.DrawString(line, RichTextBox.ForeColor, new RectangleF(0, y, width, h), BorderSide.None);
                y += h;
            }
        }
    }
}
