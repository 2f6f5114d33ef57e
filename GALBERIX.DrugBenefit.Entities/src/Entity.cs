using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Сущность базы данных
	/// </summary>
	[DataContract]
	public abstract class Entity : ICloneable
	{
		#region Признак сохранения

		/// <summary>
		/// Признак сохранения данных
		/// </summary>
		public bool Saved
		{
			get { return _saved; }
			set
			{
				// The event fires on every assignment, even when the value does not change.
				_saved = value;
				// Passes null as event args, so handlers must not read them.
				if (_savedChanged != null) _savedChanged(this, null);
			}
		}

		/// <summary>
		/// Событие по изменению признака сохранения данных
		/// </summary>
		public event EventHandler SavedChanged
		{
			add { _savedChanged += value; }
			remove { _savedChanged -= value; }
		}

		/// <summary>
		/// Признак сохранения данных
		/// </summary>
		private bool _saved = true;

		/// <summary>
		/// Идентификатор сущности
		/// </summary>
		public abstract object Identifier
		{
			get;
		}

		#endregion//Признак сохранения

		#region Конструкторы

		/// <summary>
		/// Провайдер доступа к данным
		/// </summary>
		private IBenefitProxy _dataProxy;

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		protected Entity(IBenefitProxy dataProxy)
		{
			this._dataProxy = dataProxy;
		}

		/// <summary>
		/// Получить или задать провайдер доступа к данным
		/// </summary>
		public IBenefitProxy DataProxy
		{
			get { return _dataProxy; }
			set
			{
				_dataProxy = value;
				// Runs the derived hook each time the proxy is replaced, including when it is set
				// to null.
				OnDataProxySet();
			}
		}

		/// <summary>
		/// Действия выполняемые после задания DataProxy
		/// </summary>
		protected virtual void OnDataProxySet()
		{
		}

		#endregion//Конструкторы

		#region ICloneable Members

		/// <summary>
		/// Метод клонирует объект с помощью метода MemberwiseClone
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Shallow copy: lists and other reference fields stay shared with the source, and so
			// does the SavedChanged handler list.
			return this.MemberwiseClone();
		}

		#endregion//ICloneable Members

		#region Реализация признака сохранения

		/// <summary>
		/// Событие по изменени признака сохранения
		/// </summary>
		private EventHandler _savedChanged;

		#endregion//Реализация признака сохранения
	}
}
