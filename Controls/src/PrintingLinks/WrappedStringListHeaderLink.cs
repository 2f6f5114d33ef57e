/*
 * A rich-text printing link that prints the List strings one per line, word-wrapped, in the font
 * given to the constructor. With no list, CreateDocument does nothing. The PrintingSystem
 * constructor leaves the font null, so the text box default font is used.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using System.Drawing;

namespace Controls.PrintingLinks
{
    public class WrappedStringListHeaderLink : RichTextBoxLink
    {
        private string[] _list;
        private Font _font; 

        public string[] List
        {
            get { return _list; }
            set { _list = value; }
        }

        public WrappedStringListHeaderLink(Font font)
            : base()
        {
            _font = font;
        }

        public WrappedStringListHeaderLink(PrintingSystem ps)
            : base(ps)
        {
        }

        public override void CreateDocument(PrintingSystem ps)
        {
            if (_list == null)
            {
                return;
            }

            RichTextBox rb = new RichTextBox();
            rb.Lines = _list;
            rb.WordWrap = true;
            if (_font != null) 
                rb.Font = _font;
             
            RichTextBox = rb;
            // ClientPageSize sizes the rich text to the page's client area, so the wrapping
            // follows the page width.
            PrintFormat = RichTextPrintFormat.ClientPageSize;
            base.CreateDocument(ps);
        }
    }
}
