// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms), not available here: the viewer control shows the
// processed local report (title, parameter values, one list per dataset) and prints it through a print preview.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly LocalReport _localReport = new LocalReport();
        private readonly Panel _body = new Panel();
        private ProcessedReport _shown;

        public ReportViewer()
        {
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("Печать", null, delegate { Preview(); });
            _body.Dock = DockStyle.Fill;
            _body.AutoScroll = true;
            Controls.Add(_body);
            Controls.Add(tools);
        }

        public LocalReport LocalReport
        {
            get { return _localReport; }
        }

        public void RefreshReport()
        {
            // The report is processed on the calling thread, and any exception from Process
            // escapes RefreshReport. The Report Viewer control processes in the background and
            // shows processing errors inside the viewer.
            _shown = _localReport.Process();
            List<Control> items = new List<Control>();
            items.Add(NewLabel(_shown.Title, new Font(Font.FontFamily, 14, FontStyle.Bold)));
            foreach (string parameter in _shown.Parameters)
                items.Add(NewLabel(parameter, Font));
            foreach (ProcessedTable table in _shown.Tables)
            {
                items.Add(NewLabel(table.Name, new Font(Font, FontStyle.Bold)));
                ListView list = new ListView();
                list.View = View.Details;
                list.GridLines = true;
                list.FullRowSelect = true;
                foreach (string column in table.Columns)
                    list.Columns.Add(column, 120);
                foreach (string[] row in table.Rows)
                    list.Items.Add(new ListViewItem(row));
                list.Height = (Math.Min(table.Rows.Count, 15) + 2) * (Font.Height + 6);
                items.Add(list);
            }
            _body.SuspendLayout();
            _body.Controls.Clear();
            for (int i = items.Count - 1; i >= 0; i--)
            {
                items[i].Dock = DockStyle.Top;
                _body.Controls.Add(items[i]);
            }
            _body.ResumeLayout();
        }

        private static Label NewLabel(string text, Font font)
        {
            Label label = new Label();
            label.Text = text;
            label.Font = font;
            label.AutoSize = true;
            return label;
        }

        private void Preview()
        {
            if (_shown == null)
                return;
            List<KeyValuePair<string[], bool>> lines = _shown.Lines();
            int next = 0;
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                document.BeginPrint += delegate { next = 0; };
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    float y = e.MarginBounds.Top, height = bold.GetHeight(e.Graphics) + 2;
                    for (; next < lines.Count && y + height <= e.MarginBounds.Bottom; next++, y += height)
                    {
                        string[] cells = lines[next].Key;
                        float width = (float)e.MarginBounds.Width / Math.Max(cells.Length, 1);
                        for (int i = 0; i < cells.Length; i++)
                            e.Graphics.DrawString(cells[i], lines[next].Value ? bold : Font, Brushes.Black,
                                new RectangleF(e.MarginBounds.Left + i * width, y, width, height), format);
                    }
                    e.HasMorePages = next < lines.Count;
                };
                dialog.Document = document;
                dialog.ShowDialog(this);
            }
        }
    }
}
