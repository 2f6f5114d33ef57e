// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms), not available here: renders a local report to
// page images (title, parameters, one list per dataset), which the client's quick print sends to the printer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
    }

    public sealed partial class LocalReport
    {
        /// <summary>Only "Image" is rendered; each page is an A4 PNG at 100 dpi written to its own stream.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            if (format != "Image")
                throw new NotSupportedException("The rendering extension '" + format + "' is not supported.");
            ProcessedReport report = Process();
            List<KeyValuePair<string[], bool>> lines = report.Lines();
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                const int width = 827, height = 1169, margin = 50;
                int next = 0;
                for (int number = 1; next < lines.Count; number++)
                {
                    using (Bitmap page = new Bitmap(width, height))
                    using (Graphics graphics = Graphics.FromImage(page))
                    {
                        graphics.Clear(Color.White);
                        float y = margin, lineHeight = bold.GetHeight(graphics) + 2;
                        for (; next < lines.Count && y + lineHeight <= height - margin; next++, y += lineHeight)
                        {
                            string[] cells = lines[next].Key;
                            float cellWidth = (float)(width - 2 * margin) / Math.Max(cells.Length, 1);
                            for (int i = 0; i < cells.Length; i++)
                                graphics.DrawString(cells[i], lines[next].Value ? bold : font, Brushes.Black,
                                    new RectangleF(margin + i * cellWidth, y, cellWidth, lineHeight));
                        }
                        page.Save(createStream("page" + number, "png", null, "image/png", true), ImageFormat.Png);
                    }
                }
            }
            warnings = new Warning[0];
        }
    }
}
