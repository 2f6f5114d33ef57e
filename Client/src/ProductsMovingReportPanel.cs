using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraGrid;

namespace Client
{
    /// <summary>
    /// Отчет "Движение товаров"
    /// </summary>
    public partial class ProductsMovingReportPanel : UserControl, IProductsMovingReportView, IView
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public ProductsMovingReportPanel()
        {
            InitializeComponent();
            // Added after InitializeComponent so the designer layout stays untouched. Docked to
            // Fill, it covers the whole panel whenever ShowProgress brings it to the front.
            this.Controls.Add(_progressPanel);
            _progressPanel.Dock = System.Windows.Forms.DockStyle.Fill;

            // For pharmacy users all departments are selected, so Filters leaves out the
            // Department entry entirely.
            if (User.Instance.OrganizationTypeId ==
                OrganizationType.Pharmacy)
            {
                _budgetDivisionPanel.SelectAllDivision = true;
            }

            // Only users with AddOrganization can pick another organization. HideTextEditor lets
            // them choose only from the drop-down list, never by typing. Everyone else sees the
            // organization as read-only text.
            if (User.Instance.Actions.Contains(ActionCode.EditOrganizationDictionary))
            {
                _organizationLookUpEdit.Properties.ReadOnly = false;
                _organizationLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            }
            else
            {
                _organizationLookUpEdit.Properties.ReadOnly = true;
                _organizationLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
        }

        private Controls.ProgressPanel _progressPanel = new Controls.ProgressPanel();

        #region IProductsMovingReportView Members

        /// <summary>
        /// Событие закрытия панели
        /// </summary>
        public event EventHandler Closing = delegate { };
        /// <summary>
        /// Свойство для источника данных таблицы-отчета
        /// </summary>
        public BindingSource BindingData
        {
            get { throw new NotImplementedException(); }
        }
        /// <summary>
        /// Событие показа панели
        /// </summary>
        public event EventHandler Shown = delegate { };
        /// <summary>
        /// Свойство отображения индикатора процесса
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                // Layout is suspended so that showing the panel and raising it above the other
                // controls happen in one layout pass.
                SuspendLayout();
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Свойство для источника данных списка организаций
        /// </summary>
        public BindingSource OrganizationsBindingSource
        {
            get { return _organizationBindingSource; }
        }

        /// <summary>
        /// Свойство для источника данных остатков
        /// </summary>
        public BindingSource RemainsBindingSource
        {
            get { return _remainsBindingSource; }
        }

        /// <summary>
        /// Свойство для источника данных медикаментов
        /// </summary>
        public BindingSource DrugBindingSource
        {
            get { return _drugBindingSource; }
        }

        /// <summary>
        /// Свойство для источника данных отделов
        /// </summary>
        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        /// <summary>
        /// Свойство для источника данных бюджетов
        /// </summary>
        public BindingSource BudgetBindingSource
        {
            get
            {
                return _budgetBindingSource;
            }
        }

        /// <summary>
        /// Событие, вызывающееся в момент печати отчета
        /// </summary>
        public event EventHandler PrintReport = delegate { };

        /// <summary>
        /// Печать отчета
        /// </summary>
        private void _printSimpleButton_Click(object sender, EventArgs e)
        {
            // EventArgs is null here, so handlers must not read it. The empty default delegate
            // lets the event be raised with no subscribers.
            PrintReport(this, null);
        }

        /// <summary>
        /// Событие, вызывающееся в момент обновления списка данных приходов и расходов
        /// </summary>
        public event EventHandler RefreshPharmacyInputOutput = delegate { };

        /// <summary>
        /// Обновить список данных приходов/расходов
        /// </summary>
        private void _applySimpleButton_Click(object sender, EventArgs e)
        {
            // EventArgs is null here as well. Handlers reload the data using Filters.
            RefreshPharmacyInputOutput(this, null);
        }

        /// <summary>
        /// Перевод элементов управления на доступность при печати
        /// </summary>
        public List<Control> GetControls()
        {
            // The controls to enable or disable around printing. The budget and division editors
            // are inner parts of _budgetDivisionPanel, not the panel itself.
            return new List<Control>()
            {
                _reportPeriodIntervalDateTime,
                _organizationLookUpEdit,
                _drugSelector, 
                _reportGridControl,
                _budgetDivisionPanel.DivisionLookUp,
                _budgetDivisionPanel.BudgetLookUp
            };
        }

        /// <summary>
        /// Фильтры для отчета
        /// </summary>
        public Dictionary<CustomReportFilters, object> Filters
        {
            get
            {
                Dictionary<CustomReportFilters, object> filters = new Dictionary<CustomReportFilters, object>();

                // Период документа (с)
                DateTime start_date = DateTime.Today;
                // A missing start or end date falls back to today. With both empty, the period is
                // today to today.
                if (_reportPeriodIntervalDateTime.Date != null)
                    start_date = (DateTime)_reportPeriodIntervalDateTime.Date;
                // Период документа (по)
                DateTime end_date = DateTime.Today;
                if (_reportPeriodIntervalDateTime.EndDate != null)
                    end_date = (DateTime)_reportPeriodIntervalDateTime.EndDate;

                // Dictionary.Add throws on a repeated key, so each filter key is added only once.
                filters.Add(CustomReportFilters.StartDate, start_date);
                filters.Add(CustomReportFilters.EndDate, end_date);
                // Бюджет
                filters.Add(CustomReportFilters.Budget, _budgetDivisionPanel.BudgetLookUp.EditValue);

                // Организации
                List<object> listOrganizations = new List<object>();                
                // Получаем выбранную организацию из фильтра на форме отчета
                object organizationOption = _organizationLookUpEdit.EditValue;
                // The list always has exactly one entry, which is null when no organization is
                // chosen.
                listOrganizations.Add(organizationOption);

                filters.Add(CustomReportFilters.OrganizationList, listOrganizations);
                // Отдел
                if (!_budgetDivisionPanel.SelectAllDivision)
                {
                    List<object> listDepartments = new List<object>();
                    listDepartments.Add(_budgetDivisionPanel.DivisionLookUp.EditValue);
                    filters.Add(CustomReportFilters.WarehouseDivisionList, listDepartments);
                }

                // Лекарственные средства
                if (_drugSelector.SelectedDrugList.Count > 0)
                    filters.Add(CustomReportFilters.DrugList, _drugSelector.SelectedDrugList.ConvertAll<object>(DrugToIdConverter));

                return filters;
            }
        }

        private object DrugToIdConverter(DrugView drug)
        {
            // The drug is sent as its group id, so two drugs from one group give the same id
            // twice.
            return drug.GroupId;
        }

        #endregion
    }
}
