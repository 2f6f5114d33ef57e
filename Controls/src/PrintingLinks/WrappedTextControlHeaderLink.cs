/*
 * Prints the Text of a single control by copying it into a new word-wrapping RichTextBox, applying
 * the constructor font if one was given, and passing the box to the base link to lay out at page
 * size. Nothing is produced while RenderControl is null.
 */
using System.Windows.Forms;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using System.Drawing;

namespace Controls.PrintingLinks
{
    public class WrappedTextControlHeaderLink : RichTextBoxLink
    {
        private Control _renderControl;
        private Font _font; 

        public Control RenderControl
        {
            get { return _renderControl; }
            set { _renderControl = value; }
        }

        public WrappedTextControlHeaderLink()
            : base()
        {
        }

        public WrappedTextControlHeaderLink(Font font) : base()
        {
            _font = font;
        }

        public WrappedTextControlHeaderLink(PrintingSystem ps)
            : base(ps)
        {
        }

        public override void CreateDocument(PrintingSystem ps)
        {
            if (_renderControl == null)
            {
                return;
            }

            RichTextBox rb = new RichTextBox();
            // Only the text is copied, not the control's font or colour; the font comes from the
            // constructor or the text box default.
            rb.Text = _renderControl.Text;
            rb.WordWrap = true;
            if (_font != null)
                rb.Font = _font;

            RichTextBox = rb;
            PrintFormat = RichTextPrintFormat.ClientPageSize;

            BrickGraphics gr = ps.Graph;

            base.CreateDocument(ps);
        }
    }
}
