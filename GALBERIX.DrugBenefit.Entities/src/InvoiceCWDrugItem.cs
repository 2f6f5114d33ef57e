/*
 * Maps one drug line from a view that joins invoice positions with batch, certificate, document
 * and warehouse data, and adds editing rules and validation on top. The quantities are linked:
 * Count holds the accepted amount, and CountByDocument rebuilds the invoiced amount as Count plus
 * deficit. The write-off, surplus and deficit setters clamp or reset one another so the bookable
 * remainder stays consistent. While a position is in the Analysing state and flagged as an invoice
 * element, the setters for count, VAT and analysis data silently ignore writes. Certificate and
 * drug details are loaded lazily through DataProxy, and three self-validation methods report
 * problems under the default, goods-receipt and certificate rulesets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// The TableMap binds this entity to a view, and Identifier below always returns null instead
	/// of a key, unlike InvoiceDocumentPW, which returns its _id.
	/// </summary>
	[HasSelfValidation]
	[DataContract]
	[TableMap("[gtbenefit].[VW_InvoiceCWDrugs]")]
	[Cacheable(4)]
	public class InvoiceCWDrugItem : Directory<InvoiceCWDrugItem>
	{
		#region Поля
		/// <summary>
		/// This flag has no DataMember or FieldMap, so it is neither loaded nor serialized and
		/// callers must set it through IsInvoiceElement. Together with the Analysing state it locks
		/// the guarded setters.
		/// </summary>
		protected bool _isInvoiceElement = false;
		[FieldMap("Document_ID"), DataMember]
		private int _documentId;
		#region Атрибуты партии
		[DataMember, FieldMap("DrugProducerId")]
		private Guid? _drugProducerId = null;//Производитель
		#region Позиция накладной
		[DataMember, FieldMap("InvoicePosition_ID")]
		protected int? _invoicePositionId;
		[DataMember, FieldMap("State")]
		protected byte _invoicePositionState;
		[DataMember, FieldMap("Number")]
		protected int _number;
		#region Сертификат
		[DataMember, FieldMap("Certificate_ID")]
		protected int? _certificateId;
		[NonSerialized]
		private CertificateView _certificateView = null;
		/// <summary>
		/// The view is queried again whenever the cache is empty or its Id no longer matches
		/// CertificateId, so a changed CertificateId takes effect on the next read. With no
		/// DataProxy and nothing cached it returns null, which the accessors below turn into an
		/// empty string or null. A query with no match caches an empty CertificateView.
		/// </summary>
		private CertificateView CertificateView
		{
			get
			{
				if ((_certificateView == null) || (_certificateView.Id != CertificateId))
				{
					if (DataProxy != null)
					{
						ICondition condition = new Condition("_id", Comparison.Equal, _certificateId);
						List<CertificateView> certificateViewList = CertificateView.Get(DataProxy, condition);
						if (certificateViewList.Count > 0)
							_certificateView = certificateViewList[0];
						else
							_certificateView = new CertificateView();
					}
				}
				return _certificateView;
			}
		}
		public string CertificateNumber
		{
			get
			{
				if (CertificateView == null)
					return "";
				return CertificateView.Number;
			}
		}
		public DateTime? CertificateStartDate
		{
			get
			{
				if (CertificateView == null)
					return null;
				return CertificateView.StartDate;
			}
		}
		public DateTime? CertificateFinishDate
		{
			get
			{
				if (CertificateView == null)
					return null;
				return CertificateView.FinishDate;
			}
		}
		public string Declarator
		{
			get
			{
				if (CertificateView == null)
					return "";
				return CertificateView.DeclaratorId;
			}
		}
		public string CertificateOrg
		{
			get
			{
				if (CertificateView == null)
					return "";
				return CertificateView.RegisterOrganizationName;
			}
		}
		#endregion Сертификат
		[FieldMap("AnalysisNumber"), DataMember]
		protected string _analysisNumber;
		public string AnalysisNumber
		{
			get { return _analysisNumber; }
			set
			{
				// Writes are dropped without any error while the position is Analysing and also
				// flagged as an invoice element. The same guard protects AnalysisDate, Count,
				// CountByDocument and Vat.
				if (!(_invoicePositionState == (byte)GALBERIX.DrugBenefit.Entities.InvoicePositionState.Analysing && IsInvoiceElement))
				{
					_analysisNumber = value;
				}
			}
		}
		[FieldMap("AnalysisDate"), DataMember]
		protected DateTime? _analysisDate=null;
		public DateTime? AnalysisDate
		{
			get { return _analysisDate; }
			set
			{
				if (!(_invoicePositionState == (byte)GALBERIX.DrugBenefit.Entities.InvoicePositionState.Analysing && IsInvoiceElement))
				{
					_analysisDate = value;
				}
			}
		}
		#endregion Позиция накладной
		[DataMember, FieldMap("Series")]
		private string _series; //Серия
		[DataMember, FieldMap("Drug_ID")]
		private Nullable<int> _drugId = null;//Медикамент, может быть не задан
		[FieldMap("ExpirationDate"), DataMember]
		protected DateTime? _expirationDate=null; //Срок годности, может быть не задан
		[FieldMap("Дата_выпуска"), DataMember]
		protected DateTime? _releaseDate; //Дата выпуска, может быть не задана

		[FieldMap("Name"), DataMember]
		protected string _drugName;
		[FieldMap("Code"), DataMember]
		protected string _drugCode;
		[FieldMap("Dosage"), DataMember]
		protected string _drugDosage;
		/// <summary>
		/// This field is public and unmapped, and this class never assigns it, so DrugPartCount
		/// stays null unless outside code writes the field.
		/// </summary>
		public int? _drugPartCount = null;
		#endregion Атрибуты партии
		#region Количество
		[NonSerialized]
		private Drug _drug = null;
		#region Количество
		[DataMember, FieldMap("Count")]
		private decimal _count;
		/// <summary>
		/// This field is not mapped, and every read of CountByDocument overwrites it from Count and
		/// the deficit.
		/// </summary>
		private decimal _countByDocument = 0;
		#endregion Количество
		#region НДС
		[DataMember, FieldMap("DrugVAT")]
		private decimal _vat;
		#endregion НДС
		[FieldMap("SumPrice"), DataMember]
		private decimal _summTotal;
		[DataMember, FieldMap("DrugProducer")]
		protected string _producerName;
		[DataMember, FieldMap("DrugProducerLegalAddress")]
		protected string _producerLegalAddress;
		[FieldMap("DrugMeasureUnit"), DataMember]
		protected string _drugMeasureUnit;
		[FieldMap("Price"), DataMember]
		protected decimal _drugPrice;
		#region Списано
		[DataMember, FieldMap("Списано_на_анализ")]
		private int _analysisCount = 0;
		[FieldMap("Списано_в_бой"), DataMember]
		private int _breakCount = 0;
		[FieldMap("Списано_прочее"), DataMember]
		private int _otherWriteOffCount = 0;
		#endregion Списано
		#region Случаи не полного приема
		[FieldMap("Излишки"), DataMember]
		private int _surplusCount;
		[DataMember, FieldMap("Недостача")]
		private int _deficitCount;
		#endregion Случаи не полного приема
		#endregion Количество
		#region Накладная
		[FieldMap("DocumentNumber"), DataMember]
		protected string _documentNumber;
		[DataMember, FieldMap("DocumentDate")]
		protected DateTime _documentDate;
		[FieldMap("Contractor"), DataMember]
		protected string _contractor;
		[DataMember, FieldMap("Причина_неоприходования")]
		protected string _comment;
		[DataMember, FieldMap("Номер_протокола")]
		private string _auctionNumber;
		#endregion Накладная
		#region Склад
		[DataMember, FieldMap("Отдел_ID")]
		private int? _warehouseDivisionId;
		[DataMember, FieldMap("Отдел")]
		private string _warehouseDivision;
		#endregion Склад
		#endregion Поля
		#region Методы
		#region Свойства
		// Конструктор, идентификатор
		public override object Identifier
		{
			// Always null; this entity exposes no identifier of its own.
			get { return null; }
		}
		#region Поступление
		public bool IsInvoiceElement
		{
			get { return _isInvoiceElement; }
			set { _isInvoiceElement = value; }
		}
		public int DocumentId
		{
			get { return _documentId; }
		}
		#endregion Поступление
		#region Атрибуты партии
		public Guid? DrugProducerId
		{
			get { return _drugProducerId; }
			set { _drugProducerId = value; }
		}
		#region Позиция накладной
		public int? InvoicePositionId
		{
			get { return _invoicePositionId; }
			set { _invoicePositionId = value; }
		}
		public byte InvoicePositionState
		{
			get { return _invoicePositionState; }
			set { _invoicePositionState = value; }
		}
		public int Number
		{
			get { return _number; }
			set { _number = value; }
		}
		#region Сертификат
		public int? CertificateId
		{
			get { return _certificateId; }
			set { _certificateId = value; }
		}
		#endregion Сертификат

		#endregion Позиция накладной
		public string Series
		{
			get { return _series; }
			set { _series = value; }
		}
		[Association(typeof(Drug), "Id")]
		public Nullable<int> DrugId//Медикамент, может быть не задан
		{
			get { return _drugId; }
			set { _drugId = value; }
		}
		/// <summary>
		/// This rule is enforced only when validating with the Приемный_отдел ruleset.
		/// ValidateGoodsReceipt checks the same field under its own ruleset.
		/// </summary>
		[NotNullValidator(Ruleset = "Приемный_отдел", MessageTemplate = "Не задан срок годности")]
		public DateTime? ExpirationDate //Срок годности, может быть не задан
		{
			get { return _expirationDate; }
			set { _expirationDate = value; }
		}
		public DateTime? ReleaseDate //Дата выпуска, может быть не задана
		{
			get { return _releaseDate; }
			set { _releaseDate = value; }
		}
		public string Name
		{
			get { return _drugName; }
		}
		public string Code
		{
			get { return _drugCode; }
		}
		public string Dosage
		{
			get { return _drugDosage; }
		}
		public Nullable<int> DrugPartCount
		{
			get { return _drugPartCount; }
		}
		#endregion Атрибуты партии
		#region Количество
		public decimal DecimalCount
		{
			get
			{
				return _count;
			}
		}
		public Drug Drug
		{
			get
			{
				// Loaded once and never refreshed, so changing DrugId afterwards still returns the
				// first drug. An id with no matching row yields an empty Drug.
				if (_drug == null)
				{
					if (DataProxy != null)
					{
						var drugList = Drug.Get(DataProxy, new Condition("_id", Comparison.Equal, _drugId));
						_drug = (drugList.Count > 0) ? drugList[0] : new Drug();
					}
					else
					{
						_drug = new Drug();
					}
				}

				return _drug;
			}
		}
		#region Количество
		public decimal Count
		{
			get
			{
				return _count;
			}
			set
			{
				if (!(_invoicePositionState == (byte)GALBERIX.DrugBenefit.Entities.InvoicePositionState.Analysing && IsInvoiceElement))
				{
					_count = value;
				}
			}
		}
		public decimal CountByDocument
		{
			get
			{
				// The value is rebuilt on every read as accepted count plus deficit; for example,
				// Count 95 with deficit 5 gives 100.
				_countByDocument = _count + _deficitCount;
				return _countByDocument;
			}
			set
			{
				if (!(_invoicePositionState == (byte)GALBERIX.DrugBenefit.Entities.InvoicePositionState.Analysing && IsInvoiceElement))
				{
					// Setting the document quantity keeps the deficit and moves Count instead:
					// with deficit 5, setting 120 makes Count 115.
					_countByDocument = value;
					_count = _countByDocument - _deficitCount;
				}
			}
		}
		/// <summary>
		/// This uses the same storage as Count but has no Analysing guard, so writes through it
		/// always land.
		/// </summary>
		public decimal CountForSurplus//Для расчетов сумм при приеме излишек 
		{
			get
			{
				return _count;
			}
			set
			{
				_count = value;
			}
		}
		public decimal InputCount
		{
			// Quantity that can be booked in: document quantity minus deficit and all write-offs
			// plus surplus, e.g. 100 - 5 - 2 + 0 - 3 - 1 = 89. It reads CountByDocument, so the
			// document quantity is always rebuilt from the current count and deficit.
			get { return (CountByDocument - _deficitCount - _otherWriteOffCount + _surplusCount - _analysisCount - _breakCount); }

		}
		#endregion Количество
		#region НДС
		public decimal Vat
		{
			get { return _vat; }
			set
			{
				if (!(_invoicePositionState == (byte)GALBERIX.DrugBenefit.Entities.InvoicePositionState.Analysing && IsInvoiceElement))
				{
					_vat = value;
				}
			}
		}
		#endregion НДС
		public decimal SummTotal
		{
			get { return _summTotal; }
			set { _summTotal = value; }
		}
		public string ProducerName
		{
			get { return _producerName; }
		}
		public string ProducerLegalAddress
		{
			get { return _producerLegalAddress; }
		}
		public string DrugMeasureUnit
		{
			get { return _drugMeasureUnit; }
		}
		public decimal DrugPrice
		{
			get { return _drugPrice; }
			set { _drugPrice = value; }
		}
		#region Списано
		public int AnalysisCount
		{
			get { return _analysisCount; }
			set
			{
				// If the request exceeds what remains after deficit, other write-offs, surplus and
				// breakage, it is clamped to that remainder. For example, Count 100, other 10,
				// break 5 and a request of 90 store 85. Count is cast to int only on the clamped
				// path, so a fractional Count is truncated there.
				if ((_count - _deficitCount - _otherWriteOffCount + _surplusCount - _breakCount - value) < 0)
				{
					_analysisCount = (int)(_count) - _deficitCount - _otherWriteOffCount + _surplusCount - _breakCount;
				}
				else
				{
					_analysisCount = value;
				}
			}
		}
		public int BreakCount
		{
			get { return _breakCount; }
			set
			{
				// This is the same clamp as AnalysisCount with the roles of analysis and breakage
				// swapped; for example, Count 50, analysis 20 and a request of 40 store 30.
				if ((_count - _deficitCount - _otherWriteOffCount + _surplusCount - _analysisCount - value) < 0)
				{
					_breakCount = (int)(_count) - _deficitCount - _otherWriteOffCount + _surplusCount - _analysisCount;
				}
				else
				{
					_breakCount = value;
				}
			}
		}
		public int OtherWriteOffCount
		{
			get { return _otherWriteOffCount; }
			set
			{
				// This is the same clamp again, taken against the remainder after deficit,
				// surplus, analysis and breakage.
				if ((_count - _deficitCount + _surplusCount - _analysisCount - _breakCount - value) < 0)
				{
					_otherWriteOffCount = (int)(_count) - _deficitCount + _surplusCount - _analysisCount - _breakCount;
				}
				else
				{
					_otherWriteOffCount = value;
				}
			}
		}
		#endregion Списано
		#region Случаи не полного приема

		public int SurplusCount
		{
			get { return _surplusCount; }
			set {
				_surplusCount = value;
				// This goes through the DeficitCount setter, which resets Count to the document
				// quantity. For example, Count 95 with deficit 5, then surplus 3, leaves deficit 0
				// and Count 100. Any non-zero value triggers this, negative ones too, while zero
				// leaves the deficit as it was.
				if (value != 0) DeficitCount = 0;// Если есть излишки, то ставим недостачу в 0
			}
		}
		public int DeficitCount
		{
			get { return _deficitCount; }
			set
			{
				decimal countByDocument = CountByDocument;
				// A positive deficit clears the surplus first, so the clamp below sees a surplus
				// of 0, while a zero or negative value keeps it. For example, document quantity
				// 100 with no write-offs and deficit 7 leaves Count 93. Unlike Count, this setter
				// has no Analysing guard.
				if (value > 0)
				{
					_surplusCount = 0; // Если недостача положительная, ставим излишки в 0
				}
				// Clamped like the write-offs, so the remainder never goes negative.
				if ((countByDocument - _otherWriteOffCount + _surplusCount - _analysisCount - _breakCount - value) < 0)
				{
					_deficitCount = (int)(countByDocument) - _otherWriteOffCount + _surplusCount - _analysisCount - _breakCount;
				}
				else
				{
					_deficitCount = value;
				}
				// Count follows the deficit relative to the document quantity taken before the
				// deficit changed.
				_count = countByDocument - _deficitCount;
			}
		}
		#endregion Случаи не полного приема
		#endregion Количество
		#region Накладная
		public string DocumentNumber
		{
			get { return _documentNumber; }
		}
		public DateTime DocumentDate
		{
			get { return _documentDate; }
			set { _documentDate = value; }
		}
		public string Contractor
		{
			get { return _contractor; }
		}
		public string Comment
		{
			get
			{
				// In the Analysing state the comment reads as an empty string whatever
				// IsInvoiceElement says, while the setter stores values in every state.
				if (_invoicePositionState != (byte)GALBERIX.DrugBenefit.Entities.InvoicePositionState.Analysing)
				{
					return _comment;
				}
				else
				{
					return "";
				}

			}
			set { _comment = value; }
		}
		public string AuctionNumber
		{
			get { return _auctionNumber; }
		}
		#endregion Накладная
		#region Склад
		public Nullable<int> WarehouseDivisionId
		{
			get { return _warehouseDivisionId; }
			set { _warehouseDivisionId = value; }
		}

		public string WarehouseDivision
		{
			get { return _warehouseDivision; }
		}
		#endregion Склад
		#endregion Свойства

		#region Проверки
		[SelfValidation()]
		public void DoValidate(ValidationResults results)
		{
			// Under the default ruleset dates are checked only when present, and they must fall
			// between 1990-01-01 and 2200-01-01 inclusive.
			if ((_analysisDate.HasValue) && ((_analysisDate.Value.CompareTo(new DateTime(1990, 01, 01)) < 0) || (_analysisDate.Value.CompareTo(new DateTime(2200, 01, 01)) > 0)))
			{
				ValidationResult vr = new ValidationResult("Некорректно введена дата анализа в позиции " + _number, this, "_analysisDate", "", null);
				results.AddResult(vr);
			}
			if ((_expirationDate.HasValue) && ((_expirationDate.Value.CompareTo(new DateTime(1990, 01, 01)) < 0) || (_expirationDate.Value.CompareTo(new DateTime(2200, 01, 01)) > 0)))
			{
				ValidationResult vr = new ValidationResult("Некорректно введен срок годности в позиции " + _number, this, "_expirationDate", "", null);
				results.AddResult(vr);
			}
		}
		[SelfValidation(Ruleset = "Ввод_товара")]
		public void ValidateGoodsReceipt(ValidationResults results)
		{
			// Under the goods-receipt ruleset quantity and price must be positive, and VAT must
			// lie between 0 and 100 inclusive.
			if (_count <= 0)
			{
				ValidationResult vr = new ValidationResult("Не задано количество в позиции " + _number, this, "_analysisDate", "", null);
				results.AddResult(vr);
			}
			if (_drugPrice <= 0)
			{
				ValidationResult vr = new ValidationResult("Не задана цена в позиции " + _number, this, "_analysisDate", "", null);
				results.AddResult(vr);
			}
			if ((_vat < 0) || (_vat > 100))
			{
				ValidationResult vr = new ValidationResult("Некорректно введен НДС в позиции " + _number, this, "_analysisDate", "", null);
				results.AddResult(vr);
			}
			// Validation also normalises the series in place: null becomes empty and whitespace is
			// trimmed, so the stored value changes even when other checks fail.
			if (_series == null)
				_series = "";
			else
				_series = _series.Trim();
			if (String.IsNullOrEmpty(_series))
			{
				ValidationResult vr = new ValidationResult("Не задана серия ЛС в позиции " + _number, this, "_series", "", null);
				results.AddResult(vr);
			}
			// Length is checked after trimming, so surrounding spaces don't count toward the 30
			// characters, and an empty series reports only the missing-series error.
			if (_series.Length > 30)
			{
				ValidationResult vr = new ValidationResult("Cерия ЛС превышает 30 символов в позиции " + _number, this, "_series", "", null);
				results.AddResult(vr);
			}
			if (!_expirationDate.HasValue)
			{
				ValidationResult vr = new ValidationResult("Не задан срок годности в позиции " + _number, this, "_expirationDate", "", null);
				results.AddResult(vr);
			}
		}
		[SelfValidation(Ruleset = "Сертификат")]
		public void ValidateCertificate(ValidationResults results)
		{
			// A missing certificate is an error only in the Certified or Analysing state; in other
			// states a null CertificateId passes.
			if (!_certificateId.HasValue)
			{
				if ((_invoicePositionState == (byte)GALBERIX.DrugBenefit.Entities.InvoicePositionState.Certified) || (_invoicePositionState == (byte)GALBERIX.DrugBenefit.Entities.InvoicePositionState.Analysing))
				{
					ValidationResult vr = new ValidationResult("Не задан сертификат при установленном флаге сертификации в позиции " + _number, this, "_certificateId", "", null);
					results.AddResult(vr);
				}
			}
		}
		#endregion Проверки
		#endregion Методы
	}
}
