// Stand-in for DevExpress DevExpress.XtraPrinting.Preview.PrintControl and DevExpress.XtraPrinting.IPrintable (not
// available here): the print control shows the pages of its printing system's document inside a form or panel; the
// grid control is a printable component.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public interface IPrintable { }
}

namespace DevExpress.XtraGrid
{
    public partial class GridControl : DevExpress.XtraPrinting.IPrintable { }
}

namespace DevExpress.XtraPrinting.Preview
{
    public partial class PrintControl : FlowLayoutPanel
    {
        PrintingSystem ps;

        public PrintControl()
        {
            AutoScroll = true; FlowDirection = FlowDirection.TopDown; WrapContents = false; BackColor = SystemColors.AppWorkspace;
        }

        public PrintingSystem PrintingSystem
        {
            get { return ps; }
            set
            {
                ps = value;
                while (Controls.Count > 0) Controls[0].Dispose();
                if (ps == null) return;
                var pages = ps.Paginate();
                var size = ps.PageSettings.PageSize;
                for (int i = 0; i < pages.Count; i++)
                {
                    var bmp = new Bitmap((int)(size.Width * 0.96f), (int)(size.Height * 0.96f));
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        ps.DrawPage(g, pages[i], i + 1, pages.Count, 0.96f);
                    }
                    Controls.Add(new PictureBox { Image = bmp, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10) });
                }
            }
        }
    }
}
