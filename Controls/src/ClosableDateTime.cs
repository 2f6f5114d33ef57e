using System;
using System.Windows.Forms;

namespace Controls
{
    /// <summary>
    /// End-date editor of IntervalDateTime, with a link that hides the interval again.
    /// </summary>
    public partial class ClosableDateTime : UserControl
    {
        public ClosableDateTime()
        {
            InitializeComponent();
        }

        public event EventHandler<LinkLabelLinkClickedEventArgs> HideLinkClick;

        /// <summary>
        /// Hides UserControl.KeyUp and is raised for key releases in the date editor, like
        /// IntervalDateTime.KeyUp.
        /// </summary>
        public new event KeyEventHandler KeyUp;

        public LinkLabel HideLink
        {
            get { return _hideLink; }
        }

        public DateTime? ToDateTime
        {
            get { return (DateTime?)_dateEdit.EditValue; }
            set { _dateEdit.EditValue = value; }
        }

        private void _hideLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (HideLinkClick != null)
            {
                HideLinkClick(this, e);
            }
        }

        private void _dateEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null)
            {
                KeyUp(sender, e);
            }
        }
    }
}
