/*
 * Collects the shared report inputs (a date or a period, organization, budget, warehouse divisions
 * and the filter window's choices) into one ReportParameters object, which each editor's
 * EditValueChanged handler updates as the user edits. The host supplies the lists through the
 * BindingSource properties. Changing the budget rebuilds the warehouse division checklist by
 * matching substrings of division names, then recomputes the selected division ids. Assigning
 * WarehouseDivisionBindingSource subscribes to ListChanged, so reloading the division list also
 * triggers that rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using System.Linq;


namespace Controls
{
	///<summary> Панель общих параметров отчетов
	///</summary>
	public partial class CommonParametersPanel : UserControl
    {
        /// <summary>
        /// One filter window is created per panel and reused, so its selections persist between
        /// openings of the dialog.
        /// </summary>
        private ReportFilterWindow _rfw = new ReportFilterWindow();

        /// <summary>
        /// Defaults to false, which matches the designer's period layout with the end date editor
        /// visible.
        /// </summary>
        private bool _oneDate;

		/// <summary>
		/// Shared with callers through the ReportParameters property and filled in piece by piece
		/// by the handlers below.
		/// </summary>
		private ReportParameters _reportParameters = new ReportParameters();

        public CommonParametersPanel()
        {
            InitializeComponent();

            // Clearing the designer's preset dates fires the EditValueChanged handlers, so
            // StartDate and EndDate start out null.
            _reportDate.EditValue = null;
            _reportEndDate.EditValue = null;
        }

        /// <summary>Ограничение на действия пользователя в объекте
        /// </summary>
        /// <param name="userActions">Набор действий пользователя</param>
        public void SetAccess(List<ActionCode> userActions)
        {
            // The organization editor's access depends on User.Instance.Actions.
            if (User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
            {
                // HideTextEditor lets the user pick an organization from the dropdown but not type
                // into the box.
                _organizationLookUpEdit.Properties.ReadOnly = false;
                _organizationLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            }
            else
            {
                // Read-only with a standard text box, so the default organization is shown and
                // cannot be changed.
                _organizationLookUpEdit.Properties.ReadOnly = true;
                _organizationLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
            
        }

        /// <summary>Параметр привязки списка отделов склада
        /// </summary>        
        public BindingSource WarehouseDivisionBindingSource
        {
            get
            {
                return _warehouseDivisionBindingSource;
            }
            set
            {
                _warehouseDivisionBindingSource = value;
                // The handler is attached to each assigned source, so any list change in it
                // rebuilds the division checklist for the current budget.
                _warehouseDivisionBindingSource.ListChanged += new ListChangedEventHandler(_warehouseDivisionBindingSource_ListChanged);
            }
        }

        /// <summary>Параметр привязки списка организаций
        /// </summary>        
        public BindingSource OrganizationBindingSource
        {
            get
            {
                return _organizationBindingSource;
            }
            set
            {
                _organizationBindingSource = value;
                // The lookup is repointed as well, because the designer bound it to the previous
                // source object.
                _organizationLookUpEdit.Properties.DataSource = _organizationBindingSource;
            }
        }

        /// <summary>Параметр привязки списка бюджетов
        /// </summary>        
        public BindingSource BudgetBindingSource
        {
            get
            {
                return _budgetBindingSource;
            }
            set
            {
                _budgetBindingSource = value;
                // The lookup is repointed as well, because the designer bound it to the previous
                // source object.
                _budgetLookUpEdit.Properties.DataSource = _budgetBindingSource;
            }
        }

        /// <summary>Параметр привязки выводимого списка лекарств в окне фильтров
        /// </summary>        
        public BindingSource DrugBindingSource
        {
            // These three properties pass through to the filter window, which owns and displays
            // these lists.
            get { return _rfw.DrugBindingSource; }
            set { _rfw.DrugBindingSource = value; }
        }

        /// <summary>Параметр привязки выводымого списка поставщиков в окне фильтров
        /// </summary>        
        public BindingSource ProducerBindingSource
        {
            get { return _rfw.ProducerBindingSource; }
            set { _rfw.ProducerBindingSource = value; }
        }

		///<summary>Параметр привязки выводымого списка периодов
		///</summary>
		public BindingSource PurchasePeriodBindingSource
		{
			get { return _rfw.PurchasePeriodBindingSource; }
			set { _rfw.PurchasePeriodBindingSource = value; }
		}

        ///<summary>Выбор типа отчета "Один день" или с "Периодом"
        ///</summary>
		///<remarks>
		///false - начало и конец периода
		///true - только дата
		///</remarks>
        public bool OneDate
        {
            get { return _oneDate; }
            set
            {
                _oneDate = value;
                if (value)
                {
                    label1.Text = "Дата";
                    // Setting the start date fires _reportDate_EditValueChanged, so StartDate
                    // becomes today in one-date mode and null in period mode.
                    _reportDate.EditValue = DateTime.Today;
                }
                else
                {
                    label1.Text = "Период";
                    _reportDate.EditValue = null;
                }
                // Only the dash label and the end date editor are hidden; the end editor's value
                // and EndDate are left as they were.
                label2.Visible = !_oneDate;
                _reportEndDate.Visible = !_oneDate;
            }
        }

        /// <summary>Установка организации по умолчанию
		/// </summary>
		public Guid DefaultOrganizationId
        {
            // Setting EditValue fires _organizationLookUpEdit_EditValueChanged, which stores both
            // the id and the shown text.
            set { _organizationLookUpEdit.EditValue = value; }
        }

        /// <summary>Установка бюджета по умолчанию
        /// </summary>
        public byte DefaultBudget
        {
            // Setting EditValue fires the budget handler, which also rebuilds the division
            // checklist.
            set { _budgetLookUpEdit.EditValue = value; }
        }

        /// <summary>Обработчик собития - изменение списка отделов склада
        /// </summary>
        private void _warehouseDivisionBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The list is rebuilt for the chosen budget, which also recomputes the selected ids
            // and text.
            _budgetLookUpEdit_EditValueChanged(null, EventArgs.Empty);
        }

        /// <summary>Обработчик нажатия на кнопку фильтры
        /// </summary>        
        private void FilterButton_Click(object sender, EventArgs e)
        {
			// Окно отображается модально и возвращает управление только после закрытия
            _rfw.ShowDialog(); 
            // A new Filters object replaces the previous one after every close of the dialog,
            // however it was closed, built from the window's current values.
            Filters filters = new Filters();
            filters.PurchaseYear = _rfw.PurchaseYear;
            filters.PurchasePeriod = _rfw.PurchasePeriod;
            filters.DrugList = _rfw.DrugFilter;
            filters.ProducerList = _rfw.ProducerFilter; 
            _reportParameters.Filters = filters;
        }

        /// <summary>
        /// Returns the same live instance each time, so a caller sees later edits without asking
        /// again.
        /// </summary>
        public ReportParameters ReportParameters { get { return _reportParameters; } }

		#region Binding Report Parameters
		//Изменение параметров в отчетах
		private void _reportDate_EditValueChanged(object sender, EventArgs e)
		{
			// Unboxing requires EditValue to be a DateTime or null, otherwise the cast throws.
			_reportParameters.StartDate = (DateTime?)_reportDate.EditValue;	
		}

		private void _reportEndDate_EditValueChanged(object sender, EventArgs e)
		{
			_reportParameters.EndDate = (DateTime?)_reportEndDate.EditValue;	
		}
		
		private void _organizationLookUpEdit_EditValueChanged(object sender, EventArgs e)
		{
			// The lookup's Id values must be boxed Guids or null for this unboxing to succeed.
			_reportParameters.OrganizationId = (Guid?)_organizationLookUpEdit.EditValue;
			_reportParameters.OrganizationDisplyText = _organizationLookUpEdit.Text; 
		}

		private void _warehouseDivisionComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Checked item texts are mapped back to ids by comparing them with division names,
            // because the checklist stores only names.
            List<WarehouseDivision> warehouseDivisions = _warehouseDivisionBindingSource.DataSource as List<WarehouseDivision>;
            List<object> divisionList = new List<object>();
            // Every checked item is matched against the whole list, so if two divisions share a
            // name, both of their ids are added.
            for (int i = 0; i < _warehouseDivisionComboBoxEdit.Properties.Items.Count; i++)            
            if (_warehouseDivisionComboBoxEdit.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    foreach (WarehouseDivision item in warehouseDivisions)
                    {
                        if(item.Name == _warehouseDivisionComboBoxEdit.Properties.Items[i].Value.ToString())
                        {
                            divisionList.Add(item.Id.Value);
                        }
                    }
                }
            // An empty list, not null, is stored when nothing is checked.
            _reportParameters.WarehouseDivisionList = divisionList;
			_reportParameters.WarehouseDivisionDisplayText = _warehouseDivisionComboBoxEdit.Text;        	
        }
		
		private void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
			// The unboxing only works if EditValue holds a boxed byte or null, which is the type
			// DefaultBudget sets.
			_reportParameters.Budget = (byte?)_budgetLookUpEdit.EditValue;
			_reportParameters.BudgetDisplyText = _budgetLookUpEdit.Text;

            // Clearing the items also drops the user's checks, so after a budget change no
            // division is selected.
            _warehouseDivisionComboBoxEdit.Properties.Items.Clear();

            // While the source still holds the designer's type rather than a list, the cast yields
            // null and the checklist stays empty.
            List<WarehouseDivision> list = _warehouseDivisionBindingSource.DataSource as List<WarehouseDivision>;

            if (list != null)
            {
                foreach (WarehouseDivision wd in list)
                {
                    // A division that matches this budget's substrings is added once and skips the
                    // remaining checks through continue. For example, with the Federal budget a
                    // name containing "505" is added here. One pattern, "308 ", includes a
                    // trailing space, so it matches only when a space follows.
                    if (_reportParameters.Budget == (byte)Budget.Federal && _reportParameters.Budget != null)
                    {
                        if (wd.Name.ToLower().Contains("505")
                        ||wd.Name.ToLower().Contains("905")
                        ||wd.Name.ToLower().Contains("305")
                        ||wd.Name.ToLower().Contains("350")
                        ||wd.Name.ToLower().Contains("5025")
                        || wd.Name.ToLower().Contains("315")
                        || wd.Name.ToLower().Contains("508")
                        || wd.Name.ToLower().Contains("308 "))
                        {
                            _warehouseDivisionComboBoxEdit.Properties.Items.Add(wd.Name);
                            continue;
                        }
                    }

                    // Digits are unaffected by ToLower, so these numeric substrings match exactly
                    // as written anywhere in the name.
                    if (_reportParameters.Budget == (byte)Budget.Regional && _reportParameters.Budget != null)
                    {
                        if (wd.Name.ToLower().Contains("504")
                        || wd.Name.ToLower().Contains("5024")
                        || wd.Name.ToLower().Contains("904")
                        || wd.Name.ToLower().Contains("231")
                        || wd.Name.ToLower().Contains("314")
                        || wd.Name.ToLower().Contains("3040")
                        || wd.Name.ToLower().Contains("340")
                        || wd.Name.ToLower().Contains("54")
                        || wd.Name.ToLower().Contains("3024")
                        || wd.Name.ToLower().Contains("341"))
                        {
                            _warehouseDivisionComboBoxEdit.Properties.Items.Add(wd.Name);
                            continue;
                        }
                    }

                    // These names are added for every budget, including a null one. With the
                    // Regional budget, "Приемный склад" fails the regional patterns, becomes
                    // "приемный склад", and is added here. Every other division is added only when
                    // the budget is All or NotSet.
                    if (wd.Name.ToLower().Contains("приемный")
                        || wd.Name.ToLower().Contains("неоприходованных")
                        || wd.Name.ToLower().Contains("531")
                        || wd.Name.ToLower().Contains("33")
                        || wd.Name.ToLower().Contains("331"))
                        _warehouseDivisionComboBoxEdit.Properties.Items.Add(wd.Name);                   
                    else if ((_reportParameters.Budget == (byte)Budget.All && _reportParameters.Budget != null) || (_reportParameters.Budget == (byte)Budget.NotSet && _reportParameters.Budget != null))
                        _warehouseDivisionComboBoxEdit.Properties.Items.Add(wd.Name);
                }               
            }
			// Recomputes WarehouseDivisionList and its display text from the freshly built,
			// unchecked items.
			_warehouseDivisionComboBoxEdit_EditValueChanged(null, EventArgs.Empty);
        }
		#endregion
    }

	///<summary> Набор параметров отчета
	///</summary>
	public class ReportParameters
	{
		/// <summary>
		/// Starts with an empty Filters object, so Filters is not null before the filter dialog is
		/// first used.
		/// </summary>
		private Filters _filters = new Filters();

		///<summary> Фильтры </summary>
		public Filters Filters	
		{ 
			get	{ return _filters;} 
			set { _filters = value;}
		}

		///<summary> Начальная дата для отчетов (касается и <see cref="CommonParametersPanel.OneDate"/>). Заполняемость обязательна для всех
		///</summary>
		public DateTime? StartDate { get; set; }
		///<summary> Конечная дата для отчетов за период. Заполняемость не обязательна
		///</summary>
        public DateTime? EndDate { get; set; }
		///<summary> Код организации. 
		///</summary>
        public Guid? OrganizationId { get; set; }

		///<summary> Фильтр по организации </summary>
		public string OrganizationDisplyText { get; set; }

		///<summary> Коды выбранных отделов склада. Заполняемость не обязательна 
		///</summary>
        public List<object> WarehouseDivisionList { get; set; }

		///<summary> Фильтр по отделам склада </summary>
		public string WarehouseDivisionDisplayText { get; set; }

		///<summary> Код финансовой программы. Заполняемость не обязательна 
		///</summary>
		public byte? Budget { get; set; }

		///<summary> Фильтр по бюджету </summary>
		public string BudgetDisplyText { get; set; }		
	}
}
