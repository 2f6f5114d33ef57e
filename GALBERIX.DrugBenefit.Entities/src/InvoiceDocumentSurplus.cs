using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using System.ServiceModel;
using System.Data.SqlClient;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Документ Ввод излишков для выгрузки в удалённый ЦБ
	/// </summary>
	[DataContract()]
	[TableMap("[gtbenefit].[Ввод_излишков]")]
	public class InvoiceDocumentSurplus : Directory<InvoiceDocumentSurplus>
	{
		/// <summary>
		/// Идентификатор документа
		/// </summary>
		[DataMember()]
		[FieldMap("id")]
		protected int? _id = null;

		/// <summary>
		/// Идентификатор документа
		/// </summary>
		public int? Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public override object Identifier
		{
			get { return _id; }
		}

		/// <summary>
		/// Идентификатор инвентаризации
		/// </summary>
		[DataMember()]
		[FieldMap("Инвентаризация_ID")]
		protected int? _inventoryId = null;

		/// <summary>
		/// Установка или получение идентификатора инвентаризации
		/// </summary>
		public int? InventoryId
		{
			get { return _inventoryId; }
			set
			{
				_inventoryId = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Получение инвентаризации (документа инвентаризации)
		/// </summary>
		private InventoryDocument Inventory
		{
			get
			{
				// Every call runs a new query through the proxy, so Budget, WarehouseDivisionId,
				// InputDocDate and InputDocNum each cost one round trip. If no inventory matches,
				// indexing [0] throws.
				return InventoryDocument.Get(this.DataProxy, new Condition("_id",Comparison.Equal,this._inventoryId))[0];
			}
		}

		/// <summary>
		/// Номер документа
		/// </summary>
		[DataMember()]
		[FieldMap("Номер_документа")]
		protected string _docNumber;

		public string DocNumber
		{
			get { return _docNumber; }
			set
			{
				_docNumber = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Дата нашего документа
		/// </summary>
		[DataMember()]
		[FieldMap("Дата_создания")]
		protected DateTime _createdDate = DateTime.Today;

		public DateTime DocDate
		{
			get { return _createdDate; }
			set
			{
				_createdDate = value;
				Saved = false;
			}
		}

		public byte Budget
		{
			get { return Inventory.Budget; }
		}

		public int? WarehouseDivisionId
		{
			get { return Inventory.WarehouseDivisionId; }
		}

		/// <summary>
		/// Отдаёт дату документа инвентаризации
		/// </summary>
		public DateTime? InputDocDate
		{
			get { return Inventory.DocDate; }
		}

		/// <summary>
		/// Отдаёт № документа инвентаризации
		/// </summary>
		public string InputDocNum
		{
			get { return Inventory.DocNumber; }
		}

		private List<InvoiceCWDrugItem> _documentDrugItems = new List<InvoiceCWDrugItem>();
		/// <summary>
		/// Позиции документа
		/// </summary>
		public List<InvoiceCWDrugItem> DocumentDrugItems
		{
			get { return (_documentDrugItems); }
			set { _documentDrugItems = value; }
		}

		public InvoiceDocumentSurplus(IBenefitProxy proxy)
			: base(proxy)
		{
		}

		public InvoiceDocumentSurplus()
			: base(null)
		{
		}

		public void Save()
		{
			// сначала проверяем текущие свойства на достаточность
			ValidationResults results = new ValidationResults();
			// The default ruleset runs first; a failure there is reported as a program-logic error
			// rather than a user-facing one.
			results.AddAllResults(Validation.Validate<InvoiceDocumentSurplus>(this));

			if (!results.IsValid)
			{
				// генерация ошибки не по правилам фрмаметра
				throw new GALBERIX.ValidationErrors.ProgramLogicException(results);
			}

			// теперь проверяем свойства документа по правилам контекста User
			results = Validation.Validate<InvoiceDocumentSurplus>(this, "User");

			// теперь добавляем проверки коллекций
			// ошибка - нельзя сохранить документ без коллекции
			if (DocumentDrugItems.Count == 0)
			{
				ValidationResult thisResult = new ValidationResult("Нельзя сохранить документ без позиций.", this, "_documentDrugItems", null, null);
				results.AddResult(thisResult);
			}

			// проверяем позиции документа
			foreach (GALBERIX.DrugBenefit.Entities.InvoiceCWDrugItem drugItem in DocumentDrugItems)
			{
				results.AddAllResults(Validation.Validate<InvoiceCWDrugItem>(drugItem));
			}

			// теперь выдаем результат
			if (!results.IsValid)
			{
				// генерация ошибки бизнес-логики
				throw new GALBERIX.ValidationErrors.BusinessLogicException(results);
			}

			// Сохранение документа - только новые документы
			if (!_id.HasValue)
			{
				_id = DataProxy.SaveInvoiceSurplus(this, this.DocumentDrugItems, User.Instance.UserId);

				// The record is read back after insert to get the document number, which the save
				// call does not return.
				List<InvoiceDocumentSurplus> lstInv = InvoiceDocumentSurplus.Get(
					this.DataProxy,
					new Condition("_id", Comparison.Equal, this._id)
				);
				if (lstInv.Count == 1)
				{
					_docNumber = lstInv[0]._docNumber;
				}
				else
					throw new GALBERIX.ValidationErrors.ProgramLogicException("По идентификатору найдено более одного документа");

			}
			else
			{
				// генерация ошибки бизнес-логики
				throw new GALBERIX.ValidationErrors.ProgramLogicException("Документ уже сохранен");
			}
		}

	}
}
