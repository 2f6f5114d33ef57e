/*
 * Edits a role's name through a bound text box and raises Save or Closing for its presenter to
 * handle.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Edits the name of a role.
    /// </summary>
    public partial class RoleEditorPanel : UserControl, IRoleEditorView
    {
        public RoleEditorPanel()
        {
            InitializeComponent();
        }

        public event EventHandler<EventArgs> Save;
        public event EventHandler Closing;
        public event EventHandler Shown;

        public BindingSource BindingData
        {
            get { return _roleBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Commits the text box's pending value into the bound role first, so Save handlers see
            // the edited name.
            _roleBindingSource.EndEdit();
            if (Save != null)
                Save(this, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }
    }
}
