/*
 * Reads the panel's controls and turns them into report parameters for a remains report: a
 * grouping choice, lists of checked columns and totals, and a filter dictionary keyed by
 * CustomReportFilters. The constructor links each selector's BindingSource to a string key in
 * _bindingList, so the caller can fill the lookup data through BindingList. Grouping and
 * TotalFields read the checked items of the two list boxes. Filters builds a new dictionary on
 * every read. It turns multi-selections into id lists with ConvertToIdList and skips empty values
 * with AddFilterValue. The two button handlers clear lookup values, which removes those filters
 * from the next Filters read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using System.Collections;

using DevExpress.XtraEditors.Controls;
using Controls;

namespace Client
{
    /// <summary>
    /// Панель параметров отчета по остаткам
    /// </summary>
    public partial class RemainsParametersPanel : UserControl, IParametersPanel
    {
        
        /// <summary>
        /// хранит коллекцию с параметрами, поступающими от содержимого
        /// используется для привязки данных в отчете
        /// </summary>
        Dictionary<string, BindingSource> _bindingList;

        

        /// <summary>
        /// Конструктор
        /// </summary>
        public RemainsParametersPanel()
        {
            // InitializeComponent has to run first, because every control used below is created
            // inside it.
            InitializeComponent();
            // Selects the last radio item, "no grouping", which falls to the default branch of
            // VisualGrouping and gives CustomReportGrouping.None.
            _radioGroupGrouping.SelectedIndex = _radioGroupGrouping.Properties.Items.Count - 1;

            // Callers find a data source by these exact lowercase keys. Dictionary.Add throws on a
            // repeated key, so each key appears here only once.
            _bindingList = new Dictionary<string, BindingSource>();
            _bindingList.Add("organization", _organizationControl.BindingSource);
            _bindingList.Add("warehouseDivision", _warehouseDivisionControl.BindingSource);
            _bindingList.Add("drug", _drugControl.BindingSource);
            // The two lookups have no BindingSource of their own, so one is created and set as
            // DataSource. The same instance is then read back and stored, so filling it through
            // BindingList fills the lookup.
            _budgetLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("budget", _budgetLookUpEdit.Properties.DataSource as BindingSource);
            _bindingList.Add("contractor", _contractorControl.BindingSource);
            _periodLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("period", _periodLookUpEdit.Properties.DataSource as BindingSource);
            _bindingList.Add("mnn", _mnnControl.BindingSource);
            _bindingList.Add("trn", _trnControl.BindingSource);
            _bindingList.Add("pharmGroup", _pharmGroupControl.BindingSource);
        }

        /// <summary>
        /// Коллекцию с параметрами, поступающими от содержимого
        /// используется для привязки данных в отчете
        /// </summary>
        public Dictionary<string, BindingSource> BindingList
        {
            // Returns the field itself rather than a copy, so changes made by callers reach the
            // bound controls.
            get { return _bindingList; }
        }

        /// <summary>
        /// Возвращает свойство отображения группировки
        /// </summary>
        public CustomReportGrouping VisualGrouping
        {
            get
            {
                // The index maps by position to the radio items in designer order, so reordering
                // those items changes the result. Index -1, with nothing selected, also falls to
                // the default and gives None.
                switch (_radioGroupGrouping.SelectedIndex)
                {
                    case 0:
                        return CustomReportGrouping.Drug;
                    case 1:
                        return CustomReportGrouping.DrugSeries;
                    case 2:
                        return CustomReportGrouping.Contractor;
                    case 3:
                        return CustomReportGrouping.DestinationOrganization;
                    case 4:
                        return CustomReportGrouping.DocumentText;
                    default:
                        return CustomReportGrouping.None;
                }
                
            }
        }

        /// <summary>
        /// Список группировок
        /// </summary>
        public List<CustomReportGrouping> Grouping
        {
            get
            {
                List<CustomReportGrouping> result = new List<CustomReportGrouping>();
                // Walks Items in their current order, so the result follows the list box order.
                // Only Checked items count; Unchecked and Indeterminate items are skipped.
                foreach (MyListBoxItem item in _fieldsListBox.Items)
                {
                    if(item.CheckState == CheckState.Checked)
                        result.Add(item.CustomReportGrouping);
                }
                return result;
            }
        }

        /// <summary>
        /// Список выбранных полей для суммирования
        /// </summary>
        public List<CustomReportTotals> TotalFields
        {
            get
            {
                // Collects ReportTotal from Checked items only, in list order. With nothing
                // checked the result is an empty list, not null.
                List<CustomReportTotals> result = new List<CustomReportTotals>();
                foreach (MyListBoxItem item in _totalsListBox.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                        result.Add(item.ReportTotal);
                }
                return result;
            }
        }

        /// <summary>
        /// Словарь параметров с введенными значениями
        /// </summary>
        public Dictionary<CustomReportFilters, Object> Filters
        {
            get
            {
                // A new dictionary is built on each read, so editing it does not change the panel.
                Dictionary<CustomReportFilters, Object> result = new Dictionary<CustomReportFilters, Object>();

                //фильтры
                // период
                if(_periodIntervalDateTime.IsInterval)
                {
                    // Add is used directly here, so the key is created even when a bound is null.
                    // The today fallback below then does not replace a null EndDate.
                    result.Add(CustomReportFilters.StartDate, _periodIntervalDateTime.Interval[0]);
                    result.Add(CustomReportFilters.EndDate, _periodIntervalDateTime.Interval[1]);
                }
                else
                {
                    AddFilterValue(result, CustomReportFilters.EndDate, _periodIntervalDateTime.Date);
                }
                // Example: in single-date mode with Date null, AddFilterValue skips EndDate, so
                // EndDate becomes DateTime.Today and StartDate is absent.
                if (!result.ContainsKey(CustomReportFilters.EndDate))
                    result[CustomReportFilters.EndDate] = DateTime.Today;
                // подразделения
                AddFilterValue(result, CustomReportFilters.OrganizationList, ConvertToIdList(_organizationControl.SelectedList));
                // отделы
                AddFilterValue(result, CustomReportFilters.WarehouseDivisionList, ConvertToIdList(_warehouseDivisionControl.SelectedList));
                // поставщик
                AddFilterValue(result, CustomReportFilters.ContractorList, ConvertToIdList(_contractorControl.SelectedList));
                // бюджет
                AddFilterValue(result, CustomReportFilters.Budget, _budgetLookUpEdit.EditValue);
                // мнн
                AddFilterValue(result, CustomReportFilters.MnnList, ConvertToIdList(_mnnControl.SelectedList));
                // ТРН
                AddFilterValue(result, CustomReportFilters.TrnList, ConvertToIdList(_trnControl.SelectedList));
                // ЛС
                AddFilterValue(result, CustomReportFilters.DrugList, ConvertToIdList(_drugControl.SelectedList));
                // год закупки
                if (_purchaseYearTextEdit.EditValue != null)
                    AddFilterValue(result, CustomReportFilters.PurchaseYear, ((DateTime)_purchaseYearTextEdit.EditValue).Year);
                // период закупки
                AddFilterValue(result, CustomReportFilters.PurchasePeriod, _periodLookUpEdit.EditValue);
                // фарм. группа
                AddFilterValue(result, CustomReportFilters.PharmacologicalGroup, ConvertToIdList(_pharmGroupControl.SelectedList));
                // Вид документа
                if (_documentTypeSelector.SelectedTypes.Count > 0)
                {
                    // Each selected ByteRef id is mapped through
                    // ConstDirectory.GetMovingDocumentType. The list is added only when at least
                    // one type is selected.
                    List<object> types = new List<object>();
                    foreach (ByteRef type in _documentTypeSelector.SelectedTypes)
                    {
                        types.Add(ConstDirectory.GetMovingDocumentType(type.Id));
                    }
                    result.Add(CustomReportFilters.DocumentTypeList, types);
                }
                return result;
            }
        }

        /// <summary>
        /// Преобразовывает список в список Id
        /// </summary>
        /// <param name="list">Список объектов Entity или DrugView</param>
        /// <returns></returns>
        private List<object> ConvertToIdList(IList list)
        {
            // Null or empty input gives null, which AddFilterValue then skips, so an empty
            // selection writes no filter key.
            if (list == null || list.Count == 0)
                return null;

            List<object> result = new List<object>();
            // The first element decides the branch for the whole list. DrugView items give their
            // GroupId, and all other items are cast to Entity and give their Identifier.
            if (list[0] is DrugView)
            {
                foreach (object obj in list)
                {
                    result.Add(((DrugView)obj).GroupId);
                }
            }
            else
            {
                foreach (object obj in list)
                {
                    result.Add(((Entity)obj).Identifier);
                }
            }
            return result;
        }

        /// <summary>
        /// Добавляет значения в словарь аргументов
        /// </summary>
        /// <param name="filters"></param>
        /// <param name="value"></param>
        private void AddFilterValue(Dictionary<CustomReportFilters, Object> filters, CustomReportFilters key, Object value)
        {
            // Stores a value only when it is non-null and is not an empty IList. For example, null
            // is skipped, an empty list is skipped, and a list of two ids is stored. Add throws on
            // a repeated key, so Filters writes each key at most once.
            if (value != null && (!(value is IList) || ((IList)value).Count != 0))
                filters.Add(key, value);
        }

        // Для того чтобы интерфейс был по-прежнему последовательным задействуя IParametersPanel, который требует что бы метод возвращал bool
        // Данный метод всегда возвращает true
        public bool Validate()
        {
            return true;
        }

        private void BudgetLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button index 1 is the second button, Delete, added after Combo in the designer.
            // Clearing EditValue drops the Budget filter.
            if(e.Button.Index == 1)
            {
                _budgetLookUpEdit.EditValue = null;
            }
        }

        private void PeriodLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // The purchase year is cleared together with the period, so neither PurchasePeriod
                // nor PurchaseYear appears in Filters after a Delete.
                _periodLookUpEdit.EditValue = null;
                _purchaseYearTextEdit.EditValue = null;
            }
        }
    }
}
