/*
 * Builds and shows a print preview for a grid. A new printing system holds one composite link, and
 * the optional search control is handed that link before the grid's own link is appended, so the
 * grid comes after anything the search control adds. A page header with print date and page number
 * is set, the composite document is built, many preview commands are hidden, A4 landscape with
 * fixed margins is applied, and the preview opens as a modal dialog.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using DevExpress.XtraPrintingLinks;

namespace Controls
{
    public static class GridPrinting
    {
        public static void PrintGrid(GridControl gridControl, IEntitySearch journalSearch, PrintingSystem printingSystemObsolete)
        {
            // Each call builds its preview on its own new printing system rather than reusing one.
            PrintingSystem printingSystem = new PrintingSystem();

            printingSystem.ShowMarginsWarning = false;

            CompositeLink compositeLink = new CompositeLink(printingSystem);

            if (journalSearch != null)
            {
                // Called before the grid link is added, so anything placed in the composite link
                // here ends up ahead of the grid.
                journalSearch.PrintHeader(compositeLink);
            }

            PrintableComponentLink printablecomponentLink = new PrintableComponentLink();
            printablecomponentLink.Component = gridControl;
            // The grid is rendered into its own link first and then appended to the composite link
            // as one part.
            printablecomponentLink.CreateDocument(printingSystem);
            compositeLink.Links.Add(printablecomponentLink);
            
            // The three entries fill the left, centre and right slots: blank, print date and page
            // number. The bracketed texts are the same ones PreviewRusLocalizer returns for
            // PageInfo_PageDate and PageInfo_PageNumber.
            PageHeaderArea pageHeaderArea1 = new PageHeaderArea();
            pageHeaderArea1.Content.Add(" ");
            pageHeaderArea1.Content.Add("[Дата печати]");
            pageHeaderArea1.Content.Add("[Страница #]");
            pageHeaderArea1.LineAlignment = BrickAlignment.Center;

            // Passing null leaves the page footer empty.
            PageHeaderFooter ph = new PageHeaderFooter(pageHeaderArea1, null);

            compositeLink.PageHeaderFooter = ph;

            // Built after the header is assigned, so the header is in place when the pages are
            // produced.
            compositeLink.CreateDocument(printingSystem);

            printingSystem.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            printingSystem.SetCommandVisibility(new PrintingSystemCommand[] { PrintingSystemCommand.Copy, PrintingSystemCommand.FindDialog,
            PrintingSystemCommand.FirstPage, PrintingSystemCommand.Margins, PrintingSystemCommand.NextPage, 
                PrintingSystemCommand.Open, PrintingSystemCommand.PageLayout, PrintingSystemCommand.PreviousPage, PrintingSystemCommand.Print,
                 PrintingSystemCommand.PrintDirect, PrintingSystemCommand.Save, PrintingSystemCommand.SendCsv, PrintingSystemCommand.SendFile, 
                 PrintingSystemCommand.SendGraphic, PrintingSystemCommand.SendMht, PrintingSystemCommand.SendPdf, PrintingSystemCommand.SendRtf,
                 PrintingSystemCommand.SendTxt, PrintingSystemCommand.SendXls, PrintingSystemCommand.ShowPageSetupForm },
                 CommandVisibility.None);

            // Margins are in hundredths of an inch, so 60 gives 0.6 inch on each side; true
            // selects landscape.
            printingSystem.PageSettings.Assign(new System.Drawing.Printing.Margins(60, 60, 60, 60),
                System.Drawing.Printing.PaperKind.A4,
                true);

            // Blocks until the user closes the preview.
            printingSystem.PreviewFormEx.ShowDialog();

        }
    }
}
