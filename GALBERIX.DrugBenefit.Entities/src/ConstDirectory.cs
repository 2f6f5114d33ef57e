using System;
using System.Collections.Generic;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Класс описывает список констант, необходимых в приложении.
	/// </summary>
	public class ConstDirectory
	{
		/// <summary>
		/// Singleton-объект для обращения к классу. 
		/// </summary>
		static ConstDirectory _inst;

		/// <summary>
		/// Lazily creates the single instance on first read. The null check and assignment are not
		/// locked, so two threads reading at once for the first time can each build their own
		/// instance; the last one written wins.
		/// </summary>
		public static ConstDirectory Inst
		{
			get
			{
				if (_inst == null)
				{
					_inst = new ConstDirectory();
				}
				return _inst;
			}
		}

		/// <summary>
		/// Список состояний препарата.
		/// </summary>
		public List<ByteRef> DrugItemState
		{
			// Returns the shared list itself, not a copy, so anything a caller adds or removes is
			// seen by every other user of the singleton.
			get { return _drugItemState; }
		}

		/// <summary>
		/// Типы документов при поступлении ЛС.
		/// </summary>
		public List<ByteRef> DocTypes
		{
			get { return _docTypes; }
		}

		/// <summary>
		/// Типы документов при перемещении ЛС.
		/// </summary>
		public List<ByteRef> MovingDocTypes
		{
			get { return _movingDocTypes; }
		}

		/// <summary>
		/// Типы организация.
		/// </summary>
		public List<GuidRef> OrganizationType
		{
			get { return _organizationType; }
		}

		/// <summary>
		/// Пол.
		/// </summary>
		public List<Ref> Sex
		{
			get { return _sex; }
		}

		/// <summary>
		/// Справочник источников финансирования.
		/// </summary>
		public List<ByteRef> FinSource
		{
			get { return _finSource; }
		}

		/// <summary>
		/// Типы списков, по которым препарат имеет право выписываться
		/// </summary>
		public List<ByteRef> ByteDrugTypeSource { get { return _byteDrugTypeSource; } }
		
		/// <summary>
		/// Типы льготников
		/// </summary>
		public List<Ref> PatientBenefit
		{
			get { return _patientBenefit; }
		}

		/// <summary>
		/// Типы причин смены срока действия льготы.
		/// </summary>
		public List<GuidRef> ExpirationDate
		{
			get { return _expirationDate; }
		}

		/// <summary>
		/// Типы приеобразования  статуса препарата: с обработано на оприходовано.
		/// </summary>
		public List<ByteRef> DrugStateToInvoiceCW
		{
			get { return _drugStateToInvoiceCW; }
		}


		/// <summary>
		/// Возможные типы списания ЛС. 
		/// </summary>
		public List<ByteRef> DeductionType
		{
			get { return _deductionType; }
		}

		/// <summary>
		/// Возможные варианты состояний рецепта.
		/// </summary>
		public List<ByteRef> PrescriptionStateText
		{
			get { return _prescriptionStateText; }
		}

		/// <summary>
		/// Возможные варианты состояний заявки.
		/// </summary>
		public List<ByteRef> OrderState
		{
			get
			{
				// Backed by _orderState, which is filled by OrderStatePopulate.
				return _orderState;
			}
		}

		/// <summary>
		/// ID склада в справочнике субдоменов справочника    Directories.Warehouse4
		/// </summary>
		public Guid WarehouseId
		{
			// A new Guid is parsed from the literal on every read. The value is identical each
			// time, so instances compare equal by value but are separate objects.
			get {return new Guid("385A213D-D21D-4023-BBC6-048412748D1D");}
		}

		/// <summary>
		/// Код склада, к которому осуществляется привязка доменной
		/// сущности MovingDocument Склад ЛС приема/перемещения.
		/// </summary>
		public int ReceivingDivision
		{
			get
			{
				// Fixed code for the receiving/moving warehouse. It must stay different from
				// NotReceivedDivision, which is 2, so the two warehouses can be told apart.
				return 1;
			}
		}

		/// <summary>
		/// Код склада, к которому осуществляется привязка доменной
		/// сущности MovingDocument Склад ЛС для недополученного.
		/// </summary>
		public int NotReceivedDivision
		{
			get {return 2;}
		}

		/// <summary>
		/// Fixed id used when no benefit document type is chosen. Like WarehouseId, it is parsed
		/// again on every read.
		/// </summary>
		public Guid BenefitDocumentType_NotSet
		{
			get
			{
				return new Guid("d9fc7abf-d419-488c-833c-0466b15c1215");
			}
		}

		/// <summary>
		/// Период закупки.
		/// </summary>
		public List<ByteRef> PurchasePeriod
		{
			get { return _purchasePeriod; }
		}

		private List<ByteRef> _drugItemState = new List<ByteRef>();

		private List<ByteRef> _docTypes = new List<ByteRef>();

		private List<ByteRef> _movingDocTypes = new List<ByteRef>();

		private List<GuidRef> _organizationType = new List<GuidRef>();

		private List<Ref> _sex = new List<Ref>();

		private List<ByteRef> _finSource = new List<ByteRef>();

		/// <summary>
		/// Справочник типов списков, по которым препарат имеет право выписываться
		/// </summary>
		List<ByteRef> _byteDrugTypeSource = new List<ByteRef>();

		private List<Ref> _patientBenefit = new List<Ref>();

		private List<GuidRef> _expirationDate = new List<GuidRef>();

		private List<ByteRef> _drugStateToInvoiceCW = new List<ByteRef>();

		private List<ByteRef> _deductionType = new List<ByteRef>();

		private List<ByteRef> _prescriptionStateText = new List<ByteRef>();

		private List<ByteRef> _orderState = new List<ByteRef>();

		private List<ByteRef> _purchasePeriod = new List<ByteRef>();

		/// <summary>
		/// The constructor is private, so Inst is the only way to get an instance. Every list is
		/// filled exactly once here, and since the singleton is never rebuilt, the lists live for
		/// the whole process.
		/// </summary>
		private ConstDirectory()
		{
			// Each Populate call touches only its own list, so the order of these calls does not
			// matter. Calling any of them twice would append duplicate entries, because none of
			// them clears its list first.
			SexPopulate();
			FinSourcePopulate();
			ByteDrugTypePopulate();
			PatientBenefitPopulate();
			ExpirationDatePopulate();
			OrganizationTypePopulate();
			DrugStateToInvoiceCWPopulate();
			DeductionTypePopulate();
			DocTypesPopulate();
			MovingDocTypesPopulate();
			DrugItemStatePopulate();
			PrescriptionStateTextPopulate();
			PurchasePeriodPopulate();
			OrderStatePopulate();
		}

		/// <summary>
		/// Инициализирует список периодов закупки.
		/// </summary>
		private void PurchasePeriodPopulate()
		{
			// The key of each entry is the enum value cast to byte, so any enum member above 255
			// would be cut short and collide with another key.
			_purchasePeriod.Add(new ByteRef((byte)Domain.PurchasePeriodType.Year, "год"));
			_purchasePeriod.Add(new ByteRef((byte)Domain.PurchasePeriodType.FirstHalfYear, "1-е полугодие"));
			_purchasePeriod.Add(new ByteRef((byte)Domain.PurchasePeriodType.SecondHalfYear, "2-е полугодие"));
		}

		/// <summary>
		/// Инициализирует список перечислений для таблицы Prescription поле
		/// StateText.
		/// </summary>
		private void PrescriptionStateTextPopulate()
		{
			_prescriptionStateText.Add(new ByteRef((byte)PrescriptionState.Written, "выписан"));
			_prescriptionStateText.Add(new ByteRef((byte)PrescriptionState.Released, "отпущен"));
			_prescriptionStateText.Add(new ByteRef((byte)PrescriptionState.Expired, "просрочен"));
			_prescriptionStateText.Add(new ByteRef((byte)PrescriptionState.Deferred, "отсрочен"));
			_prescriptionStateText.Add(new ByteRef((byte)PrescriptionState.Canceled, "отменен"));
		}

		/// <summary>
		/// Инициализирует список перечислений таблицы DrugItem для поля State.
		/// </summary>
		void DrugItemStatePopulate()
		{
			_drugItemState.Add(new ByteRef((byte)Domain.DrugItemState.Assets, "в активе"));
			_drugItemState.Add(new ByteRef((byte)Domain.DrugItemState.Reserved, "зарезервирован"));
			_drugItemState.Add(new ByteRef((byte)Domain.DrugItemState.Store, "отпущен"));
			_drugItemState.Add(new ByteRef((byte)Domain.DrugItemState.ToDistrib, "возвращен поставщику"));
			_drugItemState.Add(new ByteRef((byte)Domain.DrugItemState.WriteOff2Analyze, "списан на анализ"));
			_drugItemState.Add(new ByteRef((byte)Domain.DrugItemState.WriteOff2DefectiveLeasing, "списан в бой"));
			_drugItemState.Add(new ByteRef((byte)Domain.DrugItemState.WriteOff2Defects, "списан в брак"));
			_drugItemState.Add(new ByteRef((byte)Domain.DrugItemState.Moving, "в движении"));
		}

		/// <summary>
		/// Заполняет типами документов при поступлении ЛС.
		/// </summary>
		private void DocTypesPopulate()
		{
			_docTypes.Add(new ByteRef((byte)DocumentType.InvoiceCW, "Поступление ЛС"));
			_docTypes.Add(new ByteRef((byte)DocumentType.InvoiceWW, "Перемещение ЛС"));
			_docTypes.Add(new ByteRef((byte)DocumentType.InvoiceWP, "Перемещение ЛС в аптеку"));
			_docTypes.Add(new ByteRef((byte)DocumentType.InvoicePP, "Перемещение ЛС аптека - аптека"));
			_docTypes.Add(new ByteRef((byte)DocumentType.WriteOff, "Списание ЛС со склада"));
			_docTypes.Add(new ByteRef((byte)DocumentType.InvoiceWC, "Возврат ЛС поставщику"));
			_docTypes.Add(new ByteRef((byte)DocumentType.InvoicePW, "Возврат ЛС на склад"));
			_docTypes.Add(new ByteRef((byte)DocumentType.Inventory, "Инвентаризация"));
			_docTypes.Add(new ByteRef((byte)DocumentType.InvoiceSurplus, "Ввод излишков"));
			_docTypes.Add(new ByteRef((byte)DocumentType.InputOldDrug, "Ввод первичных остатков"));
			_docTypes.Add(new ByteRef((byte)DocumentType.InvoiceWHCU, "Перемещение ЛС в ЛПУ"));
			_docTypes.Add(new ByteRef((byte)DocumentType.WriteOffInPharmacy, "Списание ЛС из аптеки"));
			_docTypes.Add(new ByteRef((byte)DocumentType.InvoicePLpu, "Внутреннее перемещение ЛС по ЛПУ в аптеке"));
		}

		/// <summary>
		/// Заполняет типами документов при перемещении ЛС.
		/// </summary>
		private void MovingDocTypesPopulate()
		{
			// These codes are written as literal numbers rather than taken from Domain.DocType, so
			// they must be kept in step with GetMovingDocumentType by hand: code 3 here must mean
			// the same document as case 3 there.
			_movingDocTypes.Add(new ByteRef(0, "Поступление ЛС"));
			_movingDocTypes.Add(new ByteRef(1, "Перемещение ЛС"));
			_movingDocTypes.Add(new ByteRef(2, "Перемещение ЛС в аптеку"));
			_movingDocTypes.Add(new ByteRef(3, "Перемещение ЛС аптека - аптека"));
			_movingDocTypes.Add(new ByteRef(4, "Списание ЛС со склада"));
			_movingDocTypes.Add(new ByteRef(5, "Возврат ЛС поставщику"));
			_movingDocTypes.Add(new ByteRef(6, "Возврат ЛС на склад"));
			_movingDocTypes.Add(new ByteRef(7, "Ввод излишков"));

			// Code 8, the prescription, appears only in this list and not in _docTypes.
			_movingDocTypes.Add(new ByteRef(8, "Рецепт"));
			_movingDocTypes.Add(new ByteRef(9, "Перемещение ЛС в ЛПУ"));
			_movingDocTypes.Add(new ByteRef(10, "Ввод остатков"));
			_movingDocTypes.Add(new ByteRef(11, "Внутреннее перемещение ЛС по ЛПУ в аптеке"));

		}

		/// <summary>
		/// Turns a moving-document code from MovingDocTypes into a DocumentType. Codes 0 to 11
		/// are handled; any higher value ends in the default branch and throws.
		/// </summary>
		public static DocumentType GetMovingDocumentType (byte value)
		{
			switch (value)
			{
				case 0:
					return DocumentType.InvoiceCW;
				case 1:
					return DocumentType.InvoiceWW;
				case 2:
					return DocumentType.InvoiceWP;
				case 3:
					return DocumentType.InvoicePP;
				case 4:
					return DocumentType.WriteOff;
				case 5:
					return DocumentType.InvoiceWC;
				case 6:
					return DocumentType.InvoicePW;
				case 7:
					return DocumentType.InvoiceSurplus;
				case 8:
					return DocumentType.Prescription;
				case 9:
					return DocumentType.InvoiceWHCU;
				case 10:
					return DocumentType.InputOldDrug;
				case 11:
					return DocumentType.InvoicePLpu;
				default:
					// Throws a plain Exception with no message for any code that has no mapping.
					throw new System.Exception();
			}
		}

		/// <summary>
		/// Заполняет типами списания ЛС. 
		/// </summary>
		private void DeductionTypePopulate()
		{
			_deductionType.Add(new ByteRef((byte)DeductionReason.Analysis, "на анализ"));
			_deductionType.Add(new ByteRef((byte)DeductionReason.Breakage, "в бой"));
			_deductionType.Add(new ByteRef((byte)DeductionReason.Defect, "брак"));
			_deductionType.Add(new ByteRef((byte)DeductionReason.InvoiceDeficit, "недостача по приходу"));
			_deductionType.Add(new ByteRef((byte)DeductionReason.Other, "прочее"));
		}

		/// <summary>
		///  Перечень преобразований данных из состояния "не обработано" в состояние
		///  "оприходован".
		/// </summary>
		private void DrugStateToInvoiceCWPopulate()
		{
			_drugStateToInvoiceCW.Add(new ByteRef((byte)InvoicePositionState.Created, "Не обработано"));
			_drugStateToInvoiceCW.Add(new ByteRef((byte)InvoicePositionState.Analysing, "На анализе"));
			_drugStateToInvoiceCW.Add(new ByteRef((byte)InvoicePositionState.Certified, "Анализ готов"));
			_drugStateToInvoiceCW.Add(new ByteRef((byte)InvoicePositionState.Active, "Оприходовано"));
		}

		/// <summary>
		/// Organization types are keyed by fixed Guids, so these literals must match the ids stored
		/// in the database.
		/// </summary>
		private void OrganizationTypePopulate()
		{
			/// Декларант.
			_organizationType.Add(new GuidRef(new Guid("b6f52cda-630f-406c-9b91-fd7a2dd909a1"), "Декларант"));
			/// Орган регистрации.
			_organizationType.Add(new GuidRef(new Guid("e1e50d12-1e74-40d1-bb73-913fac6137c5"), "Орган регистрации"));
			/// Аптека.
			_organizationType.Add(new GuidRef(new Guid("3922d82e-0587-4db7-b632-3db881ae4377"), "Аптека"));
			/// ЛПУ.
			_organizationType.Add(new GuidRef(new Guid("3c29bcb3-dede-4f8e-bf55-db1754f36ca3"), "ЛПУ"));
			/// Производитель.
			_organizationType.Add(new GuidRef(new Guid("b1cb6226-107b-4ed2-b094-55d74121e04c"), "Производитель"));
			/// Поставщик.
			_organizationType.Add(new GuidRef(new Guid("4bcf0f95-7523-4bc8-8559-3a1965eb6cb1"), "Поставщик"));
			/// Образовательное учреждение
			_organizationType.Add(new GuidRef(new Guid("52230b43-6361-42f7-83f6-cfa017b9dc6b"), "Образовательное учреждение"));
			/// Страховая компания
			_organizationType.Add(new GuidRef(new Guid("77bcd04f-0971-4498-8c78-dcd505b61f6d"), "Страховая компания"));
			/// Аптечный склад
			_organizationType.Add(new GuidRef(new Guid("25a7df05-ebf2-4312-96de-e2d4d101831d"), "Аптечный склад"));
			/// Прочие
			_organizationType.Add(new GuidRef(new Guid("d7aee189-b24b-4ade-b079-6e6a3ca3fc66"), "Прочие"));
		}

		/// <summary>
		/// Наполняет списком половой признак.
		/// </summary>
		private void SexPopulate()
		{
			// Both entries have a null key, so they can only be told apart by their text. A lookup
			// by key would match either one.
			_sex.Add(new Ref(null, "М"));
			_sex.Add(new Ref(null, "Ж"));
		}

		private void ExpirationDatePopulate()
		{
			// The expiry-reason ids are fixed Guids; the text is only a display label.
			_expirationDate.Add(new GuidRef(new Guid("cc4453e4-2d11-43e6-b1f4-7774eb99e7c0"), "1 месяц"));
			_expirationDate.Add(new GuidRef(new Guid("7fb92ef2-d401-4de5-831b-89ae796e32b0"), "3 месяца"));
		}

		/// <summary>
		/// Наполняет типами источников финансирования
		/// </summary>
		private void FinSourcePopulate()
		{
			_finSource.Add(new ByteRef((byte)Budget.Regional, "Региональный бюджет"));
			_finSource.Add(new ByteRef((byte)Budget.Federal, "Федеральный бюджет"));
		}

		/// <summary>
		/// Наполняет типами списков, по которым препарат имеет право выписываться
		/// </summary>
		private void ByteDrugTypePopulate()
		{
			_byteDrugTypeSource.Add(new ByteRef((byte)Domain.ByteDrugType.RegionalDrugList, "региональный список"));
			_byteDrugTypeSource.Add(new ByteRef((byte)Domain.ByteDrugType.FederalDrugList, "федеральный список"));
			_byteDrugTypeSource.Add(new ByteRef((byte)Domain.ByteDrugType.AllDrugList, "оба списка"));
		}

		/// <summary>
		/// Наполняет типами льготников таблицы Patient поле IsFederal.
		/// </summary>
		private void PatientBenefitPopulate()
		{
			// The key is the numeric value of FinancialSource cast to int, not a separate
			// patient-category code. This ties the Regional and Federal patient types to the same
			// numbers as the budgets in FinSource.
			_patientBenefit.Add(new Ref(((int)Budget.Regional), "Областной льготник"));
			_patientBenefit.Add(new Ref(((int)Budget.Federal), "Федеральный льготник"));
		}

		/// <summary>
		/// Наполняет типами заявок таблицы Order поле State.
		/// </summary>
		void OrderStatePopulate()
		{
			_orderState.Add(new ByteRef((byte)Entities.OrderState.Changed, "Изменена"));
			_orderState.Add(new ByteRef((byte)Entities.OrderState.Accepted, "Принята"));
			_orderState.Add(new ByteRef((byte)Entities.OrderState.Cancelled, "Отменена"));
		}

	}

}
