using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Презентер закупки.
    /// </summary>
    internal partial class PurchasePresenter : Presenter<IPurchaseView>
    {
        #region Поля

        /// <summary>
        /// Редактируемая закупка.
        /// </summary>
        protected EditableObject<Purchase> _editableObject = null;

		/// <summary>
		/// Для сохранения всех нормативов при динамической архитектуре кроме того, что видно на форме.
		/// Исключительно на локальной машине - <c>null</c> при сохранении.
		/// </summary>
		List<DrugGroup> _drugGroups;

        #endregion

        #region Методы

        /// <summary>
        /// Возвращает текст для отображения в заголовке.
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption()
        {
            // Quarter is shown together with the word for half-year, as the caption text stands;
            // Year is a date, and only its year part is shown.
            if (_editableObject != null)
                return "Закупка за " + _editableObject.Current.Quarter + " полугодие " + (_editableObject.Current.Year.HasValue ? _editableObject.Current.Year.Value.Year.ToString() : "");
            else
                return "Новая закупка";
        }

        #endregion // Методы

        #region Переопределения

        /// <summary>
        /// Перезагружает редактируемую закупку.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += new EventHandler(TypedView_Saving);
			// Switching the budget rebuilds the list of standards from the full list kept in
			// _drugGroups.
			TypedView.BudgetChanged += new Action<Budget>(TypedView_BudgetChanged);
			TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        #endregion // Переопределения

        /// <summary>
        /// Requires a completed load, since _drugGroups is null until then and this loop would
        /// throw.
        /// </summary>
        private void TypedView_BudgetChanged(Budget budget)
		{
			List<DrugGroup> drugGroups = new List<DrugGroup>();
			foreach (DrugGroup drugGroup in _drugGroups)
			{
				// Budgets are compared with ==, so the match depends on how Budget defines
				// equality.
				if (drugGroup.Budget == budget)
					drugGroups.Add(drugGroup);
			}

			// При корректной работе данная строчка не нужна, но для защиты от ввода не склеенных данных. В случае ошибки пользователем они бы сохранились!
			_editableObject.Current.Positions.Clear();
			// Binding the filtered list leaves _drugGroups whole, so switching back to another
			// budget can still find its standards.
			TypedView.DrugGroupsBindingSource.DataSource = drugGroups;
			// Это не нужно при физической архитектуре, но так как она реализуется динамически, приходится ресетить вручную, так как объекты нормативов разные, а объекта - не меняются.
			TypedView.PurchasePositionViewBindingSource.ResetBindings(false);
		}

        /// <summary>
        /// Prints only a stored purchase without unsaved changes.
        /// </summary>
        private void TypedView_Print(object sender, EventArgs e)
        {
            if (_editableObject != null && _editableObject.Current.Id.HasValue && _editableObject.Current.Saved)
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(new PurchaseReportWorkItem(_editableObject.Current));
        }

        #region Асинхронная загрузка Entity

        /// <summary>
        /// Загружает все необходимые данные для работы.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();

            Purchase purchase = null;
            // A PurchaseView is turned into a full Purchase and its positions are loaded
            // separately; any other argument leaves purchase null.
            if (e.Argument is Purchase)
                purchase = (Purchase)e.Argument;
            else if (e.Argument is PurchaseView)
            {
                purchase = (Purchase)((PurchaseView)e.Argument).GetExtendEntity();
                purchase.Positions.AddRange(Directory<PurchasePositionView>.Get(Proxy.Instance, new Condition("_purchaseId", Comparison.Equal, purchase.Id)));
            }

            // Строители справочника Контрагентов
            LogicalOperation operation = new LogicalOperation(LogicalOperationType.And);
            operation.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Vendor));
            operation.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            List<OrganizationView> organizationViewList = Directory<OrganizationView>.Get(Proxy.Instance as IBenefitProxy, operation);

            // Нормативы
            List<DrugGroup> drugGroupsList = Directory<DrugGroup>.Get(Proxy.Instance);

        	// Slot order of the result list (purchase, vendors, standards, types) must match the
        	// indexes read in the completion handler.
        	List<PurchaseType> typeList = Directory<PurchaseType>.Get(Proxy.Instance);

            result.Add(purchase);
            result.Add(organizationViewList);
            result.Add(drugGroupsList);
			result.Add(typeList);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // Edits go through EditableObject, so EndEdit after a save marks the changes as
            // committed.
            _editableObject = new EditableObject<Purchase>((Purchase)((List<object>)e.Result)[0]);
            Entity = _editableObject.Current;
            
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            TypedView.ContractorsBindingSource.DataSource = ((List<object>)e.Result)[1];
			// The full list of standards is kept here so a later budget change can filter from it.
			_drugGroups = (List<DrugGroup>)((List<object>)e.Result)[2];
		   
			TypedView.DrugGroupsBindingSource.DataSource = ((List<object>)e.Result)[2];
			TypedView.PurchaseTypeBindingSource.DataSource = ((List<object>)e.Result)[3];
			TypedView.PurchasePositionViewBindingSource.DataSource = _editableObject.Current.Positions;
            TypedView.BindingData.DataSource = _editableObject.Current;
            // A purchase without an Id is new and is marked as not saved.
            if (_editableObject.Current.Id.HasValue)
                _editableObject.Current.Saved = true;
            else
                _editableObject.Current.Saved = false;
        }

        #endregion // Асинхронная загрузка Entity

        #region События

        /// <summary>
        /// Происходит после сохранения закупки. 
        /// Данное событие пришлось создавать вручную, так как EntityEventPresenter
        /// проверяет только глобальные события по объекту.
        /// </summary>
        public event EventHandler<PurchaseEventArgs> SaveComplete;

        #endregion

        #region Методы

        /// <summary>
        /// Сохраняет закупку по запросу представления.
        /// </summary>
        private void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// Сохраняет текущую закупку (_editableObject.Current).
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                // Read before Save, since saving a new purchase gives it an Id and this choice
                // between Create and Modify would be lost.
                bool createMode = !_editableObject.Current.Id.HasValue;
                _editableObject.Current.Save(true);
                _editableObject.EndEdit();
                _editableObject.Current.Saved = true;
				if (createMode)
					SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
				else
					SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                // Other items are notified only after a successful save; any failure goes to
                // OnException and no event is raised.
                if (SaveComplete != null)
                    SaveComplete(this, new PurchaseEventArgs(_editableObject.Current));
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        #endregion // Методы
    }
}
