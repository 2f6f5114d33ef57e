using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using GALBERIX.ValidationErrors;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Льгота
	/// </summary>
	[Cacheable(60)]
	[DataContract()]
	[TableMap("[dbo].[Льготы]")]
	public class Benefit : Directory<Benefit>
	{
		/// <summary>
		/// Первичный ключ
		/// </summary>
		[DataMember()]
		[FieldMap("id")]
		protected Guid? _id;

		/// <summary>
		/// Первичный ключ
		/// </summary>
		public override object Identifier
		{
			get { return _id; }
		}

		/// <summary>
		/// Идентификатор пациента
		/// </summary>
		[DataMember()]
		[FieldMap("Пациенты ID")]
		protected Guid _patientId;

		private Patient _patient;

		/// <summary>
		/// Дата установки льготы
		/// </summary>
		[DataMember()]
		[FieldMap("Дата установки льготы")]
		protected DateTime _setupDate;


		/// <summary>
		/// Дата снятия льготы
		/// </summary>
		[DataMember()]
		[FieldMap("Дата снятия льготы")]
		protected DateTime? _cancelDate;

		/// <summary>
		/// Идентификатор льготной категории
		/// </summary>
		[DataMember()]
		[FieldMap("Виды льгот ID")]
		protected Guid _benefitCategoryId;

		/// <summary>
		/// Filled through a join on BenefitCategoryId, not mapped to a column of this table.
		/// </summary>
		[JoinWith("BenefitCategoryId", "Code")]
		public string _benefitCategoryCode;

		/// <summary>
		/// Идентификатор диагноза
		/// </summary>
		[DataMember()]
		[FieldMap("Диагнозы ID")]
		protected Guid _diseaseId;

		[JoinWith("DiseaseId", "Code")]
		public string _diseaseCode;
		[JoinWith("DiseaseId", "Name")]
		public string _diseaseName;

		/// <summary>
		/// Идентификатор доктора, установившего льготу
		/// </summary>
		[DataMember()]
		[FieldMap("Врач установивший льготу ID")]
		protected Guid? _setupDoctorId;

		/// <summary>
		/// Идентификатор доктора, снявшего льготу
		/// </summary>
		[DataMember()]
		[FieldMap("Врач снявший льготу ID")]
		protected Guid? _cancelDoctorId;

		/// <summary>
		/// Идентификатор вида документа, подтверждающего льготу
		/// </summary>
		[DataMember()]
		[FieldMap("Вид документов на льготу ID")]
		protected Guid _documentTypeId;

		/// <summary>
		/// Идентификатор причины снятия льготы
		/// </summary>
		[DataMember()]
		[FieldMap("Причина снятия с учёта ID")]
		protected Guid? _cancelReasonId;

		/// <summary>
		/// Номер документа на льготу
		/// </summary>
		[DataMember()]
		[FieldMap("Номер документа")]
		protected string _documentNumber;

		/// <summary>
		/// Серия документа на льготу
		/// </summary>
		[DataMember()]
		[FieldMap("Серия документа")]
		protected string _documentSeries;

		/// <summary>
		/// Дата выдачи документа на льготу
		/// </summary>
		[DataMember()]
		[FieldMap("Дата_выдачи_документа")]
		protected DateTime? _issueDate;

		/// <summary>
		/// Кем выдан документ на льготу
		/// </summary>
		[DataMember()]
		[FieldMap("Кем_выдан_документ")]
		protected string _issuer;

		/// <summary>
		/// коллекция рецептов по льготе
		/// </summary>
		private List<Prescription> _prescriptions = new List<Prescription>();

		/// <summary>
		/// Действует ли льгота
		/// </summary>
		[DataMember()]
		[FieldMap("Действует")]
		protected bool _active = true;

		public Benefit()
			: base(null)
		{
		}

		public Benefit(IBenefitProxy proxy)
			: base(proxy)
		{
		}

		public Benefit(Guid patient, IBenefitProxy proxy)
			: base(proxy)
		{
			_patientId = patient;
		}

		public Benefit(Patient patient, IBenefitProxy proxy)
			: base(proxy)
		{
			if (patient != null)
			{
				this.Patient = patient;
			}
			else
				throw new ArgumentNullException("Нет ссылки на экземпляр Person");
		}

		public static Benefit Load(IBenefitProxy proxy, Guid id)
		{
			ICondition expression = new Condition("_id", Comparison.Equal, id);
			List<Benefit> lst = Benefit.Get(proxy, expression);
			if (lst.Count == 1)
			{
				return lst[0];
			}
			else
			{
				throw new Exception("Льгота не найдена или найдено более одной льготы");
			}
		}

		/// <summary>
		/// Добавление льготы пациенту. Данные сохраняются в базе.
		/// </summary>
		public void AddBenefit()
		{
			//чтобы льгота добавлялась нужны права
			if (this.Patient != null)
			{
				// A benefit that is already in the patient's collection cannot be added a second
				// time.
				if (_patient.Benefits.Contains(this))
				{
					throw new ProgramLogicException("Льгота уже добавлена пациенту, хотя этого быть не должно");
				}

				//Права проверяются только при заданной льготной категории
				if (_benefitCategoryId != Guid.Empty)
				{
					//Для федеральных льгот иногородних пациентов особые условия
					BenefitCategory benefitCategory = BenefitCategory.Get(this.DataProxy, new Condition("_id", Comparison.Equal, _benefitCategoryId))[0];
					// The category type is compared after ToLower, so any casing of the federal
					// type goes to the out-of-town permission.
					if (_patient.FromAnotherTown && benefitCategory.CategoryType.ToLower() == "федеральная")
					{
						if (!User.Instance.Actions.Contains(ActionCode.AddFedBenefitToAnotherTownPatient))
						{
							throw new BusinessLogicException("Недостаточно прав для добавления льготы иногороднему пациенту");
						}
					}
					else
					{
						if (!User.Instance.Actions.Contains(ActionCode.AddBenefit))
						{
							throw new BusinessLogicException("Недостаточно прав для добавления льготы");
						}
					}
				}
			}


			ValidationResults results = new ValidationResults();

			//Валидация полей без указания типа операции (при добавлении)
			results.AddAllResults(Validation.Validate<Benefit>(this));
			// The default ruleset failing is treated as a program-logic error before any
			// user-facing add checks run.
			if (!results.IsValid)
				throw new ProgramLogicException(results);

			//Валидация полей при добавлении
			results = Validation.Validate<Benefit>(this, "Add");

			//Проверка неободимых полей при добавлении и снятии льготы
			if (_setupDoctorId == null || _setupDoctorId == Guid.Empty)
			{
				results.AddResult(new ValidationResult("Не задан врач", null, null, null, null));
			}

			//При добавлении и снятии льготы необходимо указывать вид льготы
			if (_benefitCategoryId == Guid.Empty)
			{
				results.AddResult(new ValidationResult("Не задана льготная категория", null, null, null, null));
			}

			//При добавлении и снятии льготы необходимо указывать диагноз
			if (_diseaseId == Guid.Empty)
			{
				results.AddResult(new ValidationResult("Не задан диагноз", null, null, null, null));
			}

			//При добавлении и снятии льготы необходимо указывать документ на льготу (если он обязателен)
			if (_documentTypeId == Guid.Empty)
			{
				results.AddResult(new ValidationResult("Не задан вид документа", null, null, null, null));
			}
			else
			{
				// Series and number are required only for real document types; for the "not set"
				// type they are blanked before saving.
				if (_documentTypeId != ConstDirectory.Inst.BenefitDocumentType_NotSet)
				{
					if (String.IsNullOrEmpty(_documentNumber) ||
						String.IsNullOrEmpty(_documentSeries))
					{
						results.AddResult(new ValidationResult("Не заданы серия и номер документа на льготу",
							null, null, null, null));
					}
					else
					{
						// The length rules run only when both series and number are present.
						results.AddAllResults(Validation.Validate<Benefit>(this, "AddIfDocumentSpecified"));
					}
				}
				else //("не задан" или "не требуется") - обнуляем данные по документу
				{
					_documentNumber = String.Empty;
					_documentSeries = String.Empty;
				}
			}

			//Проверка результата
			if (!results.IsValid)
				throw new BusinessLogicException(results);

			// The id is assigned by the proxy, and the patient's list is updated only after the
			// database insert succeeds.
			_id = DataProxy.AddBenefit(this, User.Instance.UserId);

			if (_patient != null)
			{
				_patient.Benefits.Add(this);
			}
		}

		/// <summary>
		/// Сохраняет информацию о снятии пациента с льготного учета. Данные сохраняются в базе.
		/// </summary>
		public void RemoveBenefit()
		{
			ValidationResults results = new ValidationResults();

			//Проверка корректности ввода льготы
			results.AddAllResults(Validation.Validate<Benefit>(this, "Remove"));
			if (!results.IsValid)
				throw new BusinessLogicException(results);

			// Only the "Remove" ruleset is checked: cancel date, cancelling doctor and reason.
			DataProxy.RemoveBenefit(this, User.Instance.UserId);
		}


		/// <summary>
		/// Рецепты по льготе
		/// </summary>
		public List<Prescription> Prescriptions
		{
			get { return _prescriptions; }
		}

		/// <summary>
		/// Загруженный пациент (можно записить, можно читать только после инициализации DataProxy!)
		/// </summary>
		public Patient Patient
		{
			get
			{
				// Lazy load that needs DataProxy; without it this returns null, and the
				// PatientFIO-style properties below will then throw.
				if (_patient == null && DataProxy != null)
				{
					_patient = Patient.Load(DataProxy, _patientId);
					if (_patient != null)
					{
						_patient.DataProxy = this.DataProxy;
					}
				}
				return _patient;
			}
			set
			{
				_patient = value;
				// The setter needs a non-null patient with an Id; a null value or a missing Id
				// throws here.
				_patientId = _patient.Id.Value;
			}
		}

		/// <summary>
		/// Фамилия, Имя и Отчество
		/// </summary>
		public string PatientFIO
		{
			get
			{
				return this.Patient.PersonFio;
			}
		}

		/// <summary>
		/// День Месяц и Год рождения
		/// </summary>
		public DateTime PatientBirth
		{
			get
			{
				if (this.Patient.PersonBirthDate == null)
				{
					// A missing birth date comes back as DateTime.MinValue rather than null.
					return new DateTime();
				}
				else
				{
					return (DateTime)this.Patient.PersonBirthDate;
				}
			}
		}

		/// <summary>
		/// СНИЛС пациента
		/// </summary>
		public string PatientSnils
		{
			get
			{
				return this.Patient.PersonSnils;
			}
		}

		/// <summary>
		/// Номер полиса пациента
		/// </summary>
		public string PatientPolicyNumber
		{
			get
			{
				return this.Patient.PolicyNumber;
			}
		}

		/// <summary>
		/// Идентификатор льготы
		/// </summary>
		public Guid? Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Идентификатор пациента
		/// </summary>
		[NotEmptyGuidValidator(MessageTemplate = "У льготы не установлен пациент")]
		public Guid PatientId
		{
			get { return _patientId; }
		}

		/// <summary>
		/// Дата постановки на учет
		/// </summary>
		[DateTimeBelowEqualsTodayValidator(MessageTemplate = "Дата постановки на учет больше сегодняшней", Ruleset = "Add")]
		[Field("Дата постановки на учет")]
		public DateTime SetupDate
		{
			get { return _setupDate; }
			set
			{
				_setupDate = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Дата снятия с учета
		/// </summary>
		[DateTimeBelowEqualsTodayValidator(MessageTemplate = "Дата снятия с учета больше сегодняшней", Ruleset ="Remove")]
		[Field("Дата снятия с учета")]
		[NotNullValidator(MessageTemplate = "Не задана дата снятия с учета", Ruleset = "Remove")]
		public DateTime? CancelDate
		{
			get { return _cancelDate; }
			set
			{
				_cancelDate = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Тип льготы
		/// </summary>
		[Association(typeof(BenefitCategory), "Id")]
		public Guid BenefitCategoryId
		{
			get { return _benefitCategoryId; }
			set
			{
				_benefitCategoryId = value;
				Saved = false;
			}
		}

		public string BenefitCategoryCode
		{
			get { return _benefitCategoryCode; }
		}

		/// <summary>
		/// Идентификатор диагноза
		/// </summary>
		[Association(typeof(Disease), "Id")]
		public Guid DiseaseId
		{
			get { return _diseaseId; }
			set
			{
				// Saved is cleared only when the value actually changes.
				if (_diseaseId != value)
				{
					_diseaseId = value;
					Saved = false;
				}
			}
		}

		public string DiseaseCode
		{
			get { return _diseaseCode; }
		}

		public string DiseaseName
		{
			get { return _diseaseName; }
		}

		/// <summary>
		/// Идентификатор доктора, установившего льготу
		/// </summary>
		public Guid? SetupDoctorId
		{
			get { return _setupDoctorId; }
			set
			{
				_setupDoctorId = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Идентификатор доктора, снявшего льготу
		/// </summary>
		[NotNullValidator(MessageTemplate = "Не задан врач, снявший с учета", Ruleset="Remove")]
		public Guid? CancelDoctorId
		{
			get { return _cancelDoctorId; }
			set
			{
				_cancelDoctorId = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Идентификатор вида документа, подтверждающего льготу
		/// </summary>
		public Guid DocumentTypeId
		{
			get { return _documentTypeId; }
			set
			{
				_documentTypeId = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Идентификатор причины снятия льготы
		/// </summary>
		[NotNullValidator(MessageTemplate = "Не задана причина снятия с учета", Ruleset="Remove")]
		public Guid? CancelReasonId
		{
			get { return _cancelReasonId; }
			set
			{
				_cancelReasonId = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Действует ли льгота
		/// </summary>
		public bool Active
		{
			get { return _active; }
			set
			{
				_active = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Номер документа на льготу
		/// </summary>
		[StringLengthValidator(50, MessageTemplate = "Номер документа должен содержать не более 50 символов", Ruleset = "AddIfDocumentSpecified")]
		[Field("Номер")]
		public string DocumentNumber
		{
			get { return _documentNumber; }
			set
			{
				_documentNumber = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Серия документа на льготу
		/// </summary>
		[StringLengthValidator(50, MessageTemplate = "Серия документа должна содержать не более 8 символов", Ruleset = "AddIfDocumentSpecified")]
		[Field("Серия")]
		public string DocumentSeries
		{
			get { return _documentSeries; }
			set
			{
				_documentSeries = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Дата выдачи документа на льготу
		/// </summary>
		[Field("Дата выдачи документа")]
		public DateTime? IssueDate
		{
			get { return _issueDate; }
			set
			{
				_issueDate = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Кем выдан документ на льготу
		/// </summary>
		[Field("Кем выдан документ")]
		public string Issuer
		{
			get { return _issuer; }
			set
			{
				_issuer = value;
				Saved = false;
			}
		}
	}
}
