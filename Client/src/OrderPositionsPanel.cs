/*
 * A view exposing its year, quarter and budget editors and three binding sources, so whoever
 * handles its events reads the filter values from those controls directly. User actions leave the
 * panel only through the Find and Closing events, which carry no data.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Client
{
    /// <summary>
    /// Accepted order positions of all clinics for a year, quarter and budget.
    /// </summary>
    public partial class OrderPositionsPanel : UserControl, IOrderPositionView
    {
        public OrderPositionsPanel()
        {
            InitializeComponent();
        }

        public event EventHandler Find;
        public event EventHandler Closing;
        public event EventHandler Shown;

        public TextEdit Year
        {
            get { return _yearTextEdit; }
        }

        public ComboBox Quarter
        {
            get { return _quarterComboBox; }
        }

        public LookUpEdit Budget
        {
            get { return _budgetLookUpEdit; }
        }

        public BindingSource DrugBindingSource
        {
            get { return _drugBindingSource; }
        }

        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
        }

        public BindingSource BindingData
        {
            get { return _orderPositionsBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        private void _findButton_Click(object sender, EventArgs e)
        {
            // A search without a quarter stops here with a warning, so Find handlers can rely on
            // Quarter.SelectedItem being set. The year and budget are not checked.
            if (_quarterComboBox.SelectedItem == null)
            {
                MessageBox.Show("Необходимо указать квартал.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Find != null)
                Find(this, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }
    }
}
