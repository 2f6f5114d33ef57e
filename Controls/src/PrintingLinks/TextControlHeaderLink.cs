/*
 * A printing link that renders the Text of an assigned control, in that control's font and colour
 * on white, as the only content of the document. CreateDocument does nothing until RenderControl
 * is set; otherwise the base link builds the document. Of the section overrides, only CreateDetail
 * draws anything.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.ComponentModel;

namespace Controls.PrintingLinks
{
    public class TextControlHeaderLink : Link
    {
        private Control _renderControl;

        public Control RenderControl
        {
            get { return _renderControl; }
            set { _renderControl = value; }
        }

        public TextControlHeaderLink(IContainer container) : base(container) { }
        public TextControlHeaderLink() : base() { }
        public TextControlHeaderLink(PrintingSystem ps) : base(ps) { }

        public override void CreateDocument(PrintingSystem ps)
        {
            if (_renderControl == null)
            {
                return;
            }

            BrickGraphics gr = ps.Graph;
            
            
            base.CreateDocument(ps);
        }

        protected override void CreateMarginalHeader(BrickGraphics gr)
        {
            
        }

        protected override void CreateReportHeader(BrickGraphics gr)
        {
        }

        protected override void CreateDetailHeader(BrickGraphics gr)
        {
        }

        protected override void CreateDetail(BrickGraphics gr)
        {
            // NoWrap with LineLimit keeps the text on one line and omits any line that does not
            // fit the box.
            gr.StringFormat = new BrickStringFormat(StringFormatFlags.NoWrap | StringFormatFlags.LineLimit);
            gr.StringFormat = gr.StringFormat.ChangeLineAlignment(StringAlignment.Near);
            gr.Font = this._renderControl.Font;
            gr.ForeColor = this._renderControl.ForeColor;
            gr.BackColor = Color.White;

            // The text is clipped to a fixed 100 by 100 box at the top-left of the detail area.
            RectangleF rectF = new RectangleF(0f, 0f, 100f, 100f);
            gr.DrawString(_renderControl.Text, gr.ForeColor, rectF, BorderSide.None);
        }

        protected override void CreateDetailFooter(BrickGraphics gr)
        {
        }

        protected override void CreateReportFooter(BrickGraphics gr)
        {
        }

        protected override void CreateMarginalFooter(BrickGraphics gr)
        {
        }
    }
}
