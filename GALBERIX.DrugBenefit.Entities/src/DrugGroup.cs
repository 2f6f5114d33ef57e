using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Группа ЛС.
	/// </summary>
	[TableMap("[gtbenefit].[VW_DrugGroup]")]
	[Cacheable(3600)]
	[DataContract]
	public class DrugGroup
		: Directory<DrugGroup>
	{
		/// <summary>
		/// Id группы ЛС.
		/// </summary>
		[FieldMap("id")]
		[DataMember]
		private int? _id;

		/// <summary>
		/// Источник финансирования.
		/// </summary>
		[FieldMap("Budget")]
		[DataMember]
		private Budget _budget;

		/// <summary>
		/// Наименование группы.
		/// </summary>
		[FieldMap("GroupName")]
		[DataMember]
		private string _name;

		/// <summary>
		/// Id МНН.
		/// </summary>
		[FieldMap("MnnId")]
		[DataMember]
		private int? _mnnId;

		/// <summary>
		/// Наименование МНН.
		/// </summary>
		[FieldMap("MNN")]
		[DataMember]
		private string _mnn;

		/// <summary>
		/// Дозировка.
		/// </summary>
		[FieldMap("Dosage")]
		[DataMember]
		private string _dosage;

		/// <summary>
		/// Фасовка.
		/// </summary>
		[FieldMap("Packing")]
		[DataMember]
		private int? _packing;

		/// <summary>
		/// Id лек. формы.
		/// </summary>
		[FieldMap("DosageFormID")]
		[DataMember]
		private int? _dosageFormID;

		/// <summary>
		/// Наименование лек. формы.
		/// </summary>
		[FieldMap("DosageFormName")]
		[DataMember]
		private string _dosageFormName;

		/// <summary>
		/// Является ли запись ЖВНЛС.
		/// </summary>
		[FieldMap("isEssential")]
		[DataMember]
		private bool _isEssential;

		/// <summary>
		/// Была ли запись удалена.
		/// </summary>
		[FieldMap("Deleted")]
		[DataMember]
		private bool _deleted;

		/// <summary>
		/// Id наименования упаковки.
		/// </summary>
		[FieldMap("MeasureUnitId")]
		[DataMember]
		private int? _measureUnitId;

		/// <summary>
		/// Наименование упаковки.
		/// </summary>
		[FieldMap("MeasureUnit")]
		[DataMember]
		private string _measureUnit;

		/// <summary>
		/// Создает экземпляр группы ЛС.
		/// </summary>
		public DrugGroup(IBenefitProxy proxy) : base(proxy)
		{
		}
		/// <summary>
		/// Создает экземпляр группы ЛС.
		/// </summary>
		public DrugGroup()
		{
		}

		/// <summary>
		/// Идентификатор записи.
		/// </summary>
		public override object Identifier
		{
			// The id stays null until the first successful Save sets it, so an entity that has
			// never been saved has a null Identifier.
			get { return this._id; }
		}

		/// <summary>
		/// Id группы ЛС.
		/// </summary>
		public int? Id
		{
			get { return this._id; }
			set { this._id = value; }
		}

		/// <summary>
		/// Источник финансирования.
		/// </summary>
		public Budget Budget
		{
			get { return this._budget; }
			set
			{
				this._budget = value;
				// Any assignment marks the record as unsaved, even when the new value equals the
				// old one. Only Name compares values before doing this.
				Saved = false;
			}
		}
		/// <summary>
		/// Источник финансирования.
		/// </summary>
		public byte ByteBudget
		{
			// The cast is not range-checked, so a byte with no matching Budget member is stored as
			// it is, and BudgetStr shows "Не задан" for it.
			get { return (byte)this._budget; }
			set
			{
				this._budget = (Budget)value;
				Saved = false;
			}
		}

		/// <summary>
		///  Источник финансирования (для грида).
		/// </summary>
		[Field("Источник финансирования")]
		public string BudgetStr
		{
			get
			{
				if (_budget == GALBERIX.DrugBenefit.Entities.Budget.Regional)
					return "Региональный бюждет";
				else if (_budget == GALBERIX.DrugBenefit.Entities.Budget.Federal)
					return "Федеральный бюджет";
				else if (_budget == GALBERIX.DrugBenefit.Entities.Budget.All)
					return "Оба списка";
				return "Не задан";
			}
		}

		/// <summary>
		/// Наименование группы.
		/// </summary>
		[Field("МНН, фасовка, дозировка")]
		public string Name
		{
			get { return this._name; }
			set
			{
				// Skips the unsaved flag when the name has not actually changed, so setting the
				// same name again keeps a clean record clean.
				if (_name != value)
				{
					this._name = value;
					Saved = false;
				}
			}
		}

		/// <summary>
		/// Id МНН.
		/// </summary>
		[NotNullValidator( Ruleset = "Remove", MessageTemplate = "Не задано МНН")]
		public int? MnnId
		{
			get { return _mnnId; }
			set
			{
				_mnnId = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Наименование МНН.
		/// </summary>
		public string MNN
		{
			get { return this._mnn; }
		}

		/// <summary>
		/// Дозировка.
		/// </summary>
		[NotNullValidator( Ruleset = "Remove", MessageTemplate = "Не задана дозировка")]
		public string Dosage
		{
			get { return this._dosage; }
			set
			{
				this._dosage = value;
				this.Saved = false;
			}
		}

		/// <summary>
		/// Фасовка.
		/// </summary>
		[NotNullValidator(Ruleset = "Remove", MessageTemplate = "Не задана фасовка")]
		public int? Packing
		{
			get { return this._packing; }
			set
			{
				this._packing = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Id лек. формы.
		/// </summary>
		[NotNullValidator( Ruleset = "Remove", MessageTemplate = "Не задана лек. форма")]
		public int? DosageFormID
		{
			get { return this._dosageFormID; }
			set
			{
				this._dosageFormID = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Наименование лек. формы.
		/// </summary>
		public string DosageFormName
		{
			get { return this._dosageFormName; }
		}

		/// <summary>
		/// Является ли запись ЖВНЛС.
		/// </summary>
		[Field("ЖВНЛС")]
		public bool IsEssential
		{
			get { return this._isEssential; }
			set
			{
				this._isEssential = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Была ли запись удалена.
		/// </summary>
		public bool Deleted
		{
			get { return this._deleted; }
			set
			{
				this._deleted = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Является ли запись ЖВНЛС.
		/// </summary>
		public string Register
		{
			get
			{
				if (this._isEssential)
					return "реестр";
				return "нет";
			}
		}

		/// <summary>
		/// Id наименования упаковки.
		/// </summary>
		[NotNullValidator(Ruleset = "Remove", MessageTemplate = "Не задано наименование упаковки")]
		public int? MeasureUnitId
		{
			get { return this._measureUnitId; }
			set
			{
				this._measureUnitId = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Наименование упаковки.
		/// </summary>
		[Field("Ед. измерения")]
		public string MeasureUnit
		{
			get { return this._measureUnit; }
		}

		/// <summary>
		/// Сохранить позицию в справочнике.
		/// </summary>
		public void Save()
		{
			// этот если нужен, потому что ищется препарат аптеки и присуствуют уделаые препараты.
			if (_deleted && !_id.HasValue) return;

			// All errors are collected first and then thrown together, so the caller sees every
			// missing field at once rather than only the first one.
			var errors = new ValidationResults();
			// The name is required for both new and existing records.
			if (string.IsNullOrEmpty(Name))
			{
				var error = new ValidationResult("Не задано наименование", this, null, null, null);
				errors.AddResult(error);
			}

			// The other fields are required only for a new record. An existing record, which has
			// an id, is saved with just a name check, even if those fields are empty.
			if (!_id.HasValue)
			{
				if (!_dosageFormID.HasValue)
				{
					var error = new ValidationResult("Не задана лек.форма", this, null, null, null);
					errors.AddResult(error);
				}


				if (string.IsNullOrEmpty(_dosage))
				{
					var error = new ValidationResult("Не задана дозировка", this, null, null, null);
					errors.AddResult(error);
				}

				if (!_measureUnitId.HasValue)
				{
					var error = new ValidationResult("Не задано наименование упаковки", this, null, null, null);
					errors.AddResult(error);
				}

				if (!_mnnId.HasValue)
				{
					var error = new ValidationResult("Не задано МНН", this, null, null, null);
					errors.AddResult(error);
				}

				if (!_packing.HasValue)
				{
					var error = new ValidationResult("Не задана фасовка", this, null, null, null);
					errors.AddResult(error);
				}

			}

			// Nothing reaches the proxy while any error is present; the whole result set is thrown
			// as a BusinessLogicException.
			if (!errors.IsValid)
			{
				throw new BusinessLogicException(errors);
			}

			if (!_id.HasValue)
			{
				// Only on first save is the id that the proxy returns stored back, which turns
				// later calls into updates. The return value of the update call is ignored.
				_id = DataProxy.SaveDrugGroup(this, User.Instance.UserId);
			}
			else
			{
				DataProxy.SaveDrugGroup(this, User.Instance.UserId);
			}
		}
	}
}
