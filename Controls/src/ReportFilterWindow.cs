using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Controls
{
    /// <summary>
    /// Filter dialog of CommonParametersPanel: drugs, producers and the purchase period and year.
    /// </summary>
    public partial class ReportFilterWindow : Form
    {
        public ReportFilterWindow()
        {
            InitializeComponent();
        }

        public BindingSource DrugBindingSource
        {
            get { return _drugSelector.DrugBindingSource; }
            set { _drugSelector.DrugBindingSource = value; }
        }

        /// <summary>
        /// Serves both the producer list and the producer column of the drug list.
        /// </summary>
        public BindingSource ProducerBindingSource
        {
            get { return _producerSelector.ProducerBindingSource; }
            set
            {
                _producerSelector.ProducerBindingSource = value;
                _drugSelector.DrugProducerBindingSource = value;
            }
        }

        public BindingSource PurchasePeriodBindingSource
        {
            get { return (BindingSource)_periodComboBox.DataSource; }
            set { _periodComboBox.DataSource = value; }
        }

        public List<DrugView> DrugFilter
        {
            get { return _drugSelector.SelectedDrugList; }
        }

        public List<OrganizationView> ProducerFilter
        {
            get { return _producerSelector.SelectedProducerList; }
        }

        /// <summary>
        /// Null when no period is chosen.
        /// </summary>
        public byte? PurchasePeriod
        {
            get { return _periodComboBox.SelectedValue as byte?; }
        }

        /// <summary>
        /// Null when the year box is empty or holds no number.
        /// </summary>
        public int? PurchaseYear
        {
            get
            {
                int year;
                return int.TryParse(_yearTextBox.Text, out year) ? year : (int?)null;
            }
        }
    }
}
