/*
 * The panel only turns clicks and focus changes into events for its presenter and shows what it is
 * given. Focusing an action raises SelectedActionCodeChanged, Apply commits pending ticks and then
 * raises ApplyActionsToRole, and Close raises Closing. A full-docked progress overlay added after
 * InitializeComponent covers the whole panel while ShowProgress is true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Controls;
using Entities = GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Roles on the left; on the right the actions of the selected role (ticked ones belong to it),
    /// the roles holding the focused action, and the summary table of roles against actions.
    /// </summary>
    public partial class RoleActionManagementPanel : UserControl, IRoleActionManagementView
    {
        private readonly ProgressPanel _progressPanel = new ProgressPanel();

        public RoleActionManagementPanel()
        {
            InitializeComponent();
            _progressPanel.Dock = DockStyle.Fill;
            Controls.Add(_progressPanel);
        }

        public event EventHandler ApplyActionsToRole;
        public event Action<Entities.Action> SelectedActionCodeChanged;
        public event EventHandler Closing;
        public event EventHandler Shown;

        public Journal RoleJournal
        {
            get { return _roleJournal; }
        }

        public Journal ActionInRolesJournal
        {
            get { return _actionInRolesJournal; }
        }

        public Journal ActionsJournal
        {
            get { return _actionsJournal; }
        }

        public BindingSource BindingData
        {
            // Null because the data lives in the three journals and the summary grid, not in one
            // binding source.
            get { return null; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                // Controls.Add placed the overlay at the back of the z-order, behind the
                // designer's controls, so it is raised every time it is shown.
                _progressPanel.BringToFront();
            }
        }

        public void SetSummaryRolesActionsTable(DataTable result)
        {
            _summaryGrid.DataSource = result;
        }

        private void _actionsJournal_ElementPositionChanged(object sender, EventArgs e)
        {
            // Nothing is raised when the selection is empty or is not an Entities.Action.
            Entities.Action action = _actionsJournal.GetSelected() as Entities.Action;
            if (action != null && SelectedActionCodeChanged != null)
                SelectedActionCodeChanged(action);
        }

        private void _applyButton_Click(object sender, EventArgs e)
        {
            // Ticks still being edited are committed before the role is synchronised.
            _actionsJournal.JournalBindingSource.EndEdit();
            if (ApplyActionsToRole != null)
                ApplyActionsToRole(this, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }
    }
}
