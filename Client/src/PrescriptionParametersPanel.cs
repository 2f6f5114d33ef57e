/*
 * Serves as a parameter panel for a custom prescription report. It registers the BindingSource
 * behind each selector under a fixed name and reads the user's choices back as grouping, totals
 * and a filter dictionary. The constructor must run InitializeComponent first, since every step
 * after it uses the designer-created controls. The two lookup edits get new BindingSources before
 * registration, so the map and the editors share the same instances. Filters turns
 * multi-selections into id lists and leaves out null or empty values, so only filled-in criteria
 * appear as keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public partial class PrescriptionParametersPanel : UserControl, IParametersPanel
    {
        /// <summary>
        /// Maps names such as "hcu" or "budget" to the BindingSource of the matching selector;
        /// Dictionary.Add throws on a repeated key, so each name may be added only once.
        /// </summary>
        private Dictionary<String, BindingSource> _bindingList;


        public PrescriptionParametersPanel()
        {
            InitializeComponent();
            // Index 1 is the "no grouping" item, so VisualGrouping starts as None.
            _radioGroupGrouping.SelectedIndex = 1;
            _bindingList = new Dictionary<String, BindingSource>();
            _bindingList.Add("hcu", _hcuControl.BindingSource);
            _bindingList.Add("pharmasy", _pharmasyControl.BindingSource);
            // The lookup edits get a new BindingSource as their data source; the cast on the
            // following Add line fetches that same instance back for registration.
            _budgetLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("budget", (BindingSource)_budgetLookUpEdit.Properties.DataSource);
            _bindingList.Add("doctor", _doctorControl.BindingSource);
            _bindingList.Add("benefitCategory", _benefitCategoryControl.BindingSource);
            _stateLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("state", (BindingSource)_stateLookUpEdit.Properties.DataSource);
            _bindingList.Add("mnn", _mnnControl.BindingSource);
            _bindingList.Add("trn", _trnControl.BindingSource);
            _bindingList.Add("drugs", _drugControl.BindingSource);
            _bindingList.Add("disease", _diseaseControl.BindingSource);
            // With today preset, Filters will carry WriteOutStartDate unless the user clears the
            // date.
            _writeOutInterval.Date = DateTime.Today;
        }

        #region IParametersPanel Members
        public Dictionary<string, BindingSource> BindingList
        {
            get { return _bindingList; }
        }

        public CustomReportGrouping VisualGrouping
        {
            get
            {
                // Index 0 is the drugs item and maps to Drug; any other index, including -1 when
                // nothing is selected, gives None.
                int selectedIndex = _radioGroupGrouping.SelectedIndex;
                if (selectedIndex == 0)
                    return CustomReportGrouping.Drug;
                return CustomReportGrouping.None;
            }
        }
        public List<CustomReportGrouping> Grouping
        {
            get
            {
                // Collects the checked fields in the list box's current item order; an empty list
                // means nothing was checked.
                List<CustomReportGrouping> groupingList = new List<CustomReportGrouping>();
                foreach (MyListBoxItem field in _fieldsListBox.Items)
                {
                    if (field.CheckState == CheckState.Checked)
                        groupingList.Add(field.CustomReportGrouping);
                }
                return groupingList;
            }
        }


        public List<CustomReportTotals> TotalFields
        {

            get
            {
                // Same scheme as Grouping, but it reads each checked item's ReportTotal.
                List<CustomReportTotals> totalList = new List<CustomReportTotals>();
                foreach (MyListBoxItem field in _totalsListBox.Items)
                {
                    if (field.CheckState == CheckState.Checked)
                        totalList.Add(field.ReportTotal);
                }
                return totalList;
            }
        }
        public Dictionary<CustomReportFilters, object> Filters
        {
            get
            {
                // A new dictionary is built on every read. Lookup edits pass their EditValue,
                // which is their "Id" value member, and null after a clear. Check boxes add their
                // key only when checked.
                Dictionary<CustomReportFilters, object> filters = new Dictionary<CustomReportFilters, object>();

                AddFilterValue(filters, CustomReportFilters.HcuList, ConvertToIdList(_hcuControl.SelectedList));
                AddFilterValue(filters, CustomReportFilters.PharmacyList, ConvertToIdList(_pharmasyControl.SelectedList));
                AddFilterValue(filters, CustomReportFilters.Budget, _budgetLookUpEdit.EditValue);
                AddFilterValue(filters, CustomReportFilters.MnnList, ConvertToIdList(_mnnControl.SelectedList));
                AddFilterValue(filters, CustomReportFilters.TrnList, ConvertToIdList(_trnControl.SelectedList));
                AddFilterValue(filters, CustomReportFilters.DrugList, ConvertToIdList(_drugControl.SelectedList));
                AddFilterValue(filters, CustomReportFilters.State, _stateLookUpEdit.EditValue);
                AddFilterValue(filters, CustomReportFilters.BenefitCategoryList, ConvertToIdList(_benefitCategoryControl.SelectedList));
                AddFilterValue(filters, CustomReportFilters.DoctorList, ConvertToIdList(_doctorControl.SelectedList));
                AddFilterValue(filters, CustomReportFilters.DiseaseList, ConvertToIdList(_diseaseControl.SelectedList));
                if (_personControl.Patient != null) filters.Add(CustomReportFilters.Patient, _personControl.Patient.Id);
                if (checkEdit2.Checked) filters.Add(CustomReportFilters.SevenNosology, checkEdit2.EditValue);

                // Interval mode adds both the start and end keys from Interval[0] and Interval[1].
                // Single-date mode adds only the start key, and only when a date is set.
                if (_writeOutInterval.IsInterval)
                {
                    filters.Add(CustomReportFilters.WriteOutStartDate, _writeOutInterval.Interval[0]);
                    filters.Add(CustomReportFilters.WriteOutEndDate, _writeOutInterval.Interval[1]);
                }
                else if (_writeOutInterval.Date != null)
                    AddFilterValue(filters, CustomReportFilters.WriteOutStartDate, _writeOutInterval.Date);

                if (_releasePrDateInterval.IsInterval)
                {
                    filters.Add(CustomReportFilters.ReleaseStartDate, _releasePrDateInterval.Interval[0]);
                    filters.Add(CustomReportFilters.ReleaseEndDate, _releasePrDateInterval.Interval[1]);
                }
                else if (_releasePrDateInterval.Date != null)
                    AddFilterValue(filters, CustomReportFilters.ReleaseStartDate, _releasePrDateInterval.Date);

                if (_noGoodsCheckEdit.Checked) 
                    filters.Add(CustomReportFilters.NoGoods, true);

                if (_isEssentialCheckEdit.Checked)
                    filters.Add(CustomReportFilters.EssentialDrug, true);

                if (_regBenefitsWithFedPrСheckEdit.Checked)
                    filters.Add(CustomReportFilters.RegionalBenefitsWithFedPrescriptions, true);

                if (_fedBenefitsWithRegPrCheckEdit.Checked)
                    filters.Add(CustomReportFilters.FederalBenefitsWithRegPrescriptions, true);

                return filters;
            }
        }

        private List<Object> ConvertToIdList(IList list)
        {
            // Returns null for a null or empty selection, so AddFilterValue drops the key
            // altogether.
            if (list == null || list.Count == 0)
                return null;

            List<Object> idList = new List<Object>();
            // The first element decides how every element is read: if it is a DrugView, each
            // GroupId is used; otherwise each item is cast to Entity and its Identifier is taken.
            if (list[0] is DrugView)
            {
                foreach (var o in list)
                    idList.Add(((DrugView)o).GroupId);
            }
            else
                foreach (var o in list)
                    idList.Add(((Entity)o).Identifier);
            return idList;
        }

        private void AddFilterValue(Dictionary<CustomReportFilters, object> filters, CustomReportFilters key, object value)
        {
            // Skips null and empty lists; any other value, such as a single date, is stored as it
            // is.
            if (value != null && !(value is IList && ((IList)value).Count == 0))
                filters.Add(key, value);
        }

        public bool Validate()
        {
            // Accepts any combination of parameters.
            return true;
        }

        #endregion

        private void LookUpEdit_ButtonClick(Object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the Delete button added after Combo in the designer. Clearing EditValue
            // to null makes Filters omit Budget or State.
            if (e.Button.Index == 1)
                ((LookUpEdit) sender).EditValue = null;
        }
    }    
}
