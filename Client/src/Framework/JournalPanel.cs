/*
 * User control that serves as a journal view by wrapping a Controls.Journal grid with a caption
 * label, a close button and a delete button. The buttons only raise the view's Closing and Delete
 * events, so whoever subscribes does the actual closing and deletion.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Журнал для работы в id панели
    /// </summary>
    public partial class JournalPanel : UserControl, IJournalView
    {
        public JournalPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing delegate for Closing, raised only by the close button and with null event
        /// arguments.
        /// </summary>
        private EventHandler _closing;
        public event EventHandler Closing
        {
            add { _closing += value; }
            remove { _closing -= value; }
        }

        public Controls.Journal Journal
        {
            get { return _journal; }
        }

        public bool CanDeleteElement
        {
            // The designer creates the delete button disabled, so it stays unusable until this is
            // set to true.
            set { _deleteButton.Enabled = value; }
        }

        public bool DeleteButtonVisibility
        {
            // The designer also creates the button hidden, and visibility and enablement are set
            // separately, so both must be set before the button can be clicked.
            set { _deleteButton.Visible = value; }
        }

        private EventHandler _deleteText;
        public event EventHandler Delete
        {
            add { _deleteText += value; }
            remove { _deleteText -= value; }
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (_closing != null)
                _closing(this, null);
        }

        public object DataSource
        {
            get { throw new NotImplementedException(); }
            set {}
        }

        public System.Windows.Forms.BindingSource BindingData
        {
            get { return null; }
        }

        public System.Windows.Forms.Label JournalFormCaption
        {
            get { return _journalFormCaptionLabel; }
        }

        private EventHandler _shown;

        public event EventHandler Shown
        {
            add { _shown += value; }
            remove { _shown -= value; }
        }

        public bool ShowProgress
        {
            set { throw new NotImplementedException(); }
        }

        public virtual void ReadOnly(bool p)
        {
            // ReadOnly(false) enables the delete button whatever CanDeleteElement was set to
            // before, so whichever of the two is set last wins.
            _closeButton.Enabled = !p;
            _deleteButton.Enabled = !p;
            // The search is cast to Control, so any non-null JournalSearch must be a WinForms
            // control.
            if (Journal.JournalSearch != null) ((Control)Journal.JournalSearch).Enabled = !p;
        }

        private void _deleteButton_Click(object sender, EventArgs e)
        {
            // Raised with EventArgs.Empty, unlike Closing, which passes null.
            if (_deleteText != null)
                _deleteText(this, EventArgs.Empty);
        }
    }
}
