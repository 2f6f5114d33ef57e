/*
 * A GroupBox that folds down to a header strip and back when its top-right glyph is left-clicked.
 * A click on the glyph area either resizes at once through Expand and Collapse or, when AnimExpand
 * is set, starts a timer whose Tick handler steps the height by 30 pixels towards the target. The
 * height to restore is kept in _oldHeight, which is taken at construction and again whenever a
 * collapse starts. The Paint handler picks the glyph image from the current expanded state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Controls
{
    public class Expander : GroupBox
    {
        #region Поля
        private bool _expanded = true;
        private int _interval = 5;
        /// <summary>
        /// Height restored on expanding; it is refreshed from the current height whenever a
        /// collapse starts.
        /// </summary>
        private int _oldHeight;
        private bool _animExpand = true;
        /// <summary>
        /// Direction of the running animation: true grows towards _oldHeight, false shrinks to 22
        /// pixels.
        /// </summary>
        private bool _needExpand;
        private Timer _timer;
        #endregion

        #region Свойства
        public bool Expanded
        {
            get { return _expanded; }
        }

        /// <summary>
        /// Copied into Timer.Interval, in milliseconds, when an animation starts, so a change
        /// applies from the next click.
        /// </summary>
        public int Interval
        {
            get { return _interval; }
            set { _interval = value; }
        }

        public bool AnimExpand
        {
            get { return _animExpand; }
            set { _animExpand = value; }
        }
        #endregion

        #region Конструкторы
        public Expander()
            : base()
        {
            this.Paint += new PaintEventHandler(this.Expander_Paint);
            this.MouseClick += new MouseEventHandler(this.Expander_MouseClick);
            this.MouseMove += new MouseEventHandler(Expander_MouseMove);
            _timer = new Timer();
            _timer.Tick += new EventHandler(_timer_Tick);
            _oldHeight = this.Height;
        }
        void Expander_MouseMove(object sender, MouseEventArgs e)
        {
            // The hot zone is the glyph's image size placed 25 pixels left of the right edge at
            // the top, the same spot where the Paint handler draws it.
            Rectangle rect = new Rectangle(ClientRectangle.Right - 25, 0, Properties.Resources.expanded.Width, Properties.Resources.expanded.Height);

            if (rect.Contains(e.Location))
            {
                if (Cursor.Current != Cursors.Hand)
                    Cursor.Current = Cursors.Hand;
            }
            else if (Cursor.Current != this.Cursor)
                Cursor.Current = this.Cursor;
        }

        /// <summary>
        /// Each tick moves 30 pixels and clamps at the target. The timer stops, and Expanded flips,
        /// only on the tick after the target is reached, so a click made mid-animation still reads
        /// the previous state. Example: expanding from 22 to 100 goes 52, 82, 100, then stops;
        /// collapsing from 100 goes 70, 40, 22, then stops.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            if (_needExpand)
            {
                if (this.Height < _oldHeight)
                {
                    if (this.Height + 30 < _oldHeight)
                        this.Size = new Size(this.Width, this.Height + 30);
                    else
                        this.Size = new Size(this.Width, _oldHeight);
                }
                else
                {
                    _timer.Stop();
                    _expanded = true;
                }
            }
            else
            {
                if (this.Height > 22)
                {
                    if ((this.Height - 30) > 22)
                        this.Size = new Size(this.Width, this.Height - 30);
                    else
                        this.Size = new Size(this.Width, 22);
                }
                else
                {
                    _timer.Stop();
                    _expanded = false;
                }
            }
        }
        #endregion

        #region Обработчики событий

        private void Expander_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Rectangle rect = new Rectangle(ClientRectangle.Right - 25, 0, Properties.Resources.expanded.Width, Properties.Resources.expanded.Height);

                if (rect.Contains(e.Location))
                {
                    if (_animExpand)
                    {
                        if (_expanded)
                        {
                            _needExpand = false;
                            // Captures the current height before shrinking so that the later
                            // expand returns to it.
                            _oldHeight = this.Height;
                        }
                        else
                        {
                            _needExpand = true;
                        }

                        _timer.Interval = _interval;
                        _timer.Start();
                    }
                    else
                    {
                        if (_expanded)
                            Collapse();
                        else
                            Expand();
                    }
                }
            }
        }

        private void Expander_Paint(object sender, PaintEventArgs e)
        {

            Image image = null;
            if (!_expanded)
                image = Properties.Resources.expanded;
            else
                image = Properties.Resources.nonexpanded;

            e.Graphics.DrawImage(image, new Point(ClientRectangle.Right - 25, 0));
        }
        #endregion

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        #region Методы
        /// <summary>
        /// Restores the height remembered at the last collapse, or the construction-time height if
        /// no collapse has happened yet.
        /// </summary>
        public void Expand()
        {
            Size = new Size(this.Width, _oldHeight);
            _expanded = true;
        }

        /// <summary>
        /// Collapses to 20 pixels, whereas the animated path stops at 22.
        /// </summary>
        public void Collapse()
        {
            _oldHeight = this.Height;
            Size = new Size(this.Width, 20);
            _expanded = false;
        }
        #endregion
    }
}
