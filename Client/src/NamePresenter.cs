/*
 * Edits one DrugName: OnViewSet wraps the entity in an EditableObject, sets the IsMnn flag on
 * unsaved names and starts a background load. For a non-MNN name the load fetches non-deleted MNN
 * names and the PharmTerGroup list, and for an MNN name only the groups; the completion handler
 * binds them by position. Saving persists the name, clears the DrugName cache, closes the view and
 * raises SaveComplete with an ADD, DELETE or SAVE action.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using System.ComponentModel;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
	internal class DrugNamePresenter : Presenter<IDrugNameView>
	{
		#region Свойства

		/// <summary>
		/// Read only in OnViewSet, so it must be set before the view is attached.
		/// </summary>
		private bool _isMnn;

		public bool IsMnn
		{
			set {_isMnn = value;}
		}

		#endregion


		#region Поля
		protected EditableObject<DrugName> _editableObject;
        #endregion

		#region Функции

		protected override string GetCaption()
		{
			return "ЛС";
		}

		protected override void OnViewSet()
		{
			base.OnViewSet();

			_editableObject = new EditableObject<DrugName>((DrugName)Entity);
			// Entity is replaced by the editable copy, so later work uses Current rather than the
			// original object.
			Entity = _editableObject.Current;

			// Only unsaved names take the flag; a saved name keeps its stored IsMnn value.
			if (!_editableObject.Current.Saved)
			{
				_editableObject.Current.IsMnn = _isMnn;
			}


			TypedView.Saving += new EventHandler(TypedView_Saving);

			// The argument is true for a non-MNN name, which tells the load to fetch MNN names as
			// well.
			this.RunAsyncLoad(!_editableObject.Current.IsMnn);
		}

		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
			List<object> results = new List<object>();

			// Непатентованные названия
			if ((bool)e.Argument)
			{
				LogicalOperation lop = new LogicalOperation(LogicalOperationType.And);
				lop.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
				lop.Conditions.Add(new Condition("_isMnn", Comparison.Equal, true));
				List<DrugName> mnnTrade = Directory<DrugName>.Get(Proxy.Instance, lop);
				results.Add(mnnTrade);
			}

			// Фармгруппы
			List<PharmTerGroup> farms = Directory<PharmTerGroup>.Get(Proxy.Instance);
			results.Add(farms);

			e.Result = results;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				OnException(e.Error);
				return;
			}
			if (!_editableObject.Current.IsMnn)
			{
				// Result order follows the load: non-MNN gives [MNN names, groups], MNN gives
				// [groups] only, so the groups sit at index 1 or 0.
				TypedView.DrugNameBindingSource.DataSource = ((List<object>)e.Result)[0];
				TypedView.PharmTerGroupBindingSource.DataSource = ((List<object>)e.Result)[1];
			}
			else
			{
				TypedView.PharmTerGroupBindingSource.DataSource = ((List<object>)e.Result)[0];
			}

			TypedView.BindingData.DataSource = _editableObject.Current;
		}

		void TypedView_Saving(object sender, EventArgs e)
		{
			TryToSaveEntity();
		}

		public event EventHandler<DrugNameEventArgs> SaveComplete;

		protected override void TryToSaveEntity()
		{
			try
			{
				// Newness is captured before Save, since after saving the Id may have a value.
				bool isNew = !(_editableObject.Current.Id.HasValue);
				_editableObject.Current.Save(Proxy.Instance);
				_editableObject.Current.Saved = true;
				Directory<DrugName>.ClearCache();
				TypedView.Close();

				if (SaveComplete != null)
				{
					EntityAction action = EntityAction.SAVE;
					// New names report ADD first; otherwise a deleted name reports DELETE and
					// anything else SAVE.
					if (isNew)
						action = EntityAction.ADD;
					else if (_editableObject.Current.Deleted)
						action = EntityAction.DELETE;

					SaveComplete(this, new DrugNameEventArgs(_editableObject.Current, action));
				}
			}
			catch(Exception exc)
			{
				OnException(exc);
			}
		}

		#endregion
	}

	public class DrugNameEventArgs : EventArgs
	{
		#region Конструктор

		public DrugNameEventArgs(DrugName drugName, EntityAction action)
		{
			// проинициализируем сразу
			this.DrugName = drugName;
			this.Action = action;
		}

		#endregion

		#region Свойства

		private DrugName _drugName;

		public DrugName DrugName
		{
			get
			{
				return _drugName;
			}
			set
			{
				// A null name is rejected, so SaveComplete handlers always receive a DrugName.
				if (value == null)
				{
					throw new Exception("Не существует экземпляра объекта");
				}
				_drugName = value;
			}
		}

		public EntityAction Action { get; set; }

		#endregion
	}
}
