using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Базовый класс для документов склада
	/// «Встать можно только там, куда шагнул»
	/// </summary>
	[DataContract]
	public abstract class WarehouseDocument : Directory, IActDocument
	{
		/// <summary>
		/// Идентификатор документа склада
		/// </summary>
		[DataMember]
		[FieldMap("id")]
		protected int? _id = null;

		/// <summary>
		/// Получить или задать идентификатор документа
		/// </summary>
		public int? Id
		{
			// Changing the id does not clear Saved, unlike the other setters.
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Лекарственные средства, участвующие в документе
		/// </summary>
		private List<DrugItem> _drugs = new List<DrugItem>();

		/// <summary>
		/// Лекарственные средства, участвующие в документе
		/// </summary>
		public List<DrugItem> DrugItems
		{
			get { return _drugs; }
			// Replacing the list does not mark the document unsaved.
			set { _drugs = value; }
		}

		/// <summary>
		/// Номер документа
		/// </summary>
		[DataMember]
		[FieldMap("Номер_документа")]
		protected string _docNumber;

		/// <summary>
		/// Получить или задать номер документа
		/// </summary>
		public string DocNumber
		{
			get
			{
				return _docNumber;
			}

			set
			{
				_docNumber = value;
				// Any assignment marks the document unsaved, even an unchanged value.
				Saved = false;
			}
		}

		/// <summary>
		/// Дата документа
		/// </summary>
		[DataMember]
		[FieldMap("Дата_создания")]
		protected DateTime _docDate = DateTime.Today;

		/// <summary>
		/// Получить или задать дату документа
		/// </summary>
		public DateTime DocDate
		{
			get
			{
				return _docDate;
			}

			set
			{
				_docDate = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Получить или задать бюджет документа
		/// </summary>
		[DataMember]
		[FieldMap("Бюджет")]
		protected byte? _budget = null;

		/// <summary>
		/// Under the "User" ruleset, only 1 or 2 passes. A null value fails with "Не задан бюджет".
		/// </summary>
		[RangeValidator(typeof(byte), "1", RangeBoundaryType.Inclusive,
			"2", RangeBoundaryType.Inclusive,
			MessageTemplate = "Не задан бюджет",
			Ruleset = "User")]
		public byte? Budget
		{
			get
			{
				return _budget;
			}

			set
			{
				// Only a real change, including null to a value, clears Saved.
				if ((_budget != value))
				{
					_budget = value;
					Saved = false;
				}
			}
		}

		public WarehouseDocument() : base(null) { }

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		protected WarehouseDocument(IBenefitProxy proxy) : base(proxy) { }

		#region IActDocument Members
		/// <summary>
		/// Удалить документ
		/// </summary>
		public virtual void DeleteDocument()
		{
			// Deletion is refused by default; derived documents that allow it must override this.
			throw new BusinessLogicException("Нельзя удалять данный вид документов");
		}

		#endregion
	}
}
