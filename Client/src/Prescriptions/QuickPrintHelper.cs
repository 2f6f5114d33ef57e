/*
 * Renders a local report into PNG page images kept in memory streams, then sends them to the
 * default printer, one image per page. Each image is stretched over the full page bounds.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Microsoft.Reporting.WinForms;

namespace Client
{
    /// <summary>
    /// Быстрая печать: отчет печатается на принтер по умолчанию без окна просмотра.
    /// </summary>
    internal static class QuickPrintHelper
    {
        public static void Print(LocalReport report)
        {
            List<Stream> pages = new List<Stream>();
            Warning[] warnings;
            // Render calls the delegate once per page, so each page gets its own stream, kept in
            // page order.
            report.Render("Image", "<DeviceInfo><OutputFormat>PNG</OutputFormat></DeviceInfo>",
                delegate { Stream page = new MemoryStream(); pages.Add(page); return page; }, out warnings);
            if (pages.Count == 0)
                return;
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            {
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    // Rewinds the stream, because writing the rendered page left its position at
                    // the end.
                    pages[next].Position = 0;
                    using (Image page = Image.FromStream(pages[next]))
                        e.Graphics.DrawImage(page, e.PageBounds);
                    // Keeps printing while unread pages remain: with 3 pages, next reaches 3 after
                    // the third page and printing stops.
                    e.HasMorePages = ++next < pages.Count;
                };
                document.Print();
            }
        }
    }
}
