/*
 * Represents an invoice document linking a pharmacy and a warehouse division, with its list of
 * WarehouseDrugs lines, and runs its save, acceptance and deletion through DataProxy. Save and
 * Accept each refuse to act once the document is accepted and then check the User ruleset, which
 * requires both the warehouse division and the pharmacy to be set, before calling the proxy. A
 * first save takes the new id from the proxy and reads the row back to pick up the document
 * number. Acceptance sets the accepted flag, after which save, accept and delete are all rejected.
 * Deletion additionally checks the current user's rights and organisation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
	[DataContract()]
	[TableMap("[gtbenefit].[InvoicePW]")]
	public class InvoiceDocumentPW : WarehouseDocument
	{
		#region Поля
		[DataMember, FieldMap("WarehouseDivision_ID")]
		private int? _warehouseDivisionId = null; //int склад
		[DataMember, FieldMap("Pharmacy_ID")]
		private Guid? _pharmacyId = null; // Guid аптека
		/// <summary>
		/// This field has no DataMember, so DataContract serialization leaves it out and it can be
		/// null after deserialization, a case the WarehouseDrugs getter covers.
		/// </summary>
		private List<WarehouseDrugs> _warehouseDrugs = new List<GALBERIX.DrugBenefit.Entities.WarehouseDrugs>();
		[DataMember, FieldMap("Accepted")]
		private bool _accepted;
        [DataMember, FieldMap("ReleaseEmployee_ID")]
        private Guid? _releaseEmployee_ID;
        [DataMember, FieldMap("AcceptedEmployee_ID")]
        private Guid? _acceptedEmployee_ID;
		#endregion Поля

		#region Методы

		#region Конструкторы
		public InvoiceDocumentPW(IBenefitProxy proxy)
			: base(proxy)
		{ }
		/// <summary>
		/// This constructor passes a null proxy to the base, while Save, Accept and DeleteDocument
		/// all call DataProxy.
		/// </summary>
		public InvoiceDocumentPW() : base(null) { }
		#endregion Конструкторы
		// Конструктор, идентификатор
		public override object Identifier
		{
			get	{ return _id; }
		}

		#region Свойства
		#region Текущий склад-отправитель
		[NotNullValidator(MessageTemplate = "Не указан склад - получатель", Ruleset = "User")]
		public int? WarehouseDivisionId
		{
			get
			{
				return _warehouseDivisionId;
			}
			set
			{
				_warehouseDivisionId = value;
			}
		}
		[NotNullValidator(MessageTemplate = "Не указана аптека - отправитель", Ruleset = "User")]
		public Guid? PharmacyId
		{
			get
			{
				return _pharmacyId;
			}
			set
			{
				_pharmacyId = value;
			}
		}
		#endregion  Текущий склад-отправитель
		public bool Accepted
		{
			get { return _accepted; }
			set { _accepted = value; }
		}
		public Guid? ReleaseEmployee_ID
		{
			get { return _releaseEmployee_ID; }
			set { _releaseEmployee_ID = value; }
		}
		public Guid? AcceptedEmployee_ID
		{
			get { return _acceptedEmployee_ID; }
			set { _acceptedEmployee_ID = value; }
		}

		public List<WarehouseDrugs> WarehouseDrugs
		{
			get
			{
				// An empty list is recreated if null was assigned, so readers of the property
				// never get null. Save, however, hands the field itself to the proxy.
				if (_warehouseDrugs == null)
				{
					_warehouseDrugs = new List<WarehouseDrugs>();
				}
				return _warehouseDrugs;
			}
			set { _warehouseDrugs = value; }
		}
		#endregion Свойства

		//Операции
		#region Сохранение документа
		public void Save()
		{
			ValidationResults validation = new ValidationResults();
			// The accepted check throws on its own before the User ruleset runs, so an accepted
			// document reports only this error.
			if (_accepted)
			{
				ValidationResult vr = new ValidationResult("Нельзя изменить накладную, т.к. товар уже принят", this, "_accepted", null, null);
				validation.AddResult(vr);
			}
			if (!validation.IsValid)
			{
				throw new BusinessLogicException(validation);
			}
			validation = Validation.Validate(this, "User");
			if (!validation.IsValid)
				throw new BusinessLogicException(validation);
			// сохранение позиций накладной
			if (!_id.HasValue)
			{
				// For a new document the proxy returns the id, and the row is then read back by
				// that id to copy its _docNumber. Any result other than exactly one row throws.
				_id = DataProxy.SaveInvoicePW(this, _warehouseDrugs, User.Instance.UserId);
				List<InvoiceDocumentPW> proxy_list = InvoiceDocumentPW.Get<InvoiceDocumentPW>(DataProxy, new Condition("_id", Comparison.Equal, _id), 0);
				if (proxy_list.Count == 1)
				{
					_docNumber = proxy_list[0]._docNumber;
				}
				else
					throw new Exception("По одному идентификатору найдено более одной накладной");
			}
			else
			{
				DataProxy.SaveInvoicePW(this, _warehouseDrugs, User.Instance.UserId);
			}
			Saved = true;
		}
		#endregion Сохранение документа
		#region принять
		public void Accept()
		{
			ValidationResults validation = new ValidationResults();
			if (_accepted)
			{
				ValidationResult vr = new ValidationResult("Нельзя принять накладную, т.к. приемка уже оформлена", this, "_accepted", null, null);
				validation.AddResult(vr);
			}
			if (!validation.IsValid)
			{
				throw new BusinessLogicException(validation);
			}
			// Проверяем корректность накладной
			validation = Validation.Validate(this, "User");
			if (!validation.IsValid)
			{
				throw new BusinessLogicException(validation);
			}
			// Основная работа
			DataProxy.AcceptInvoicePW(this, User.Instance.UserId);
			// The flag is set only after the proxy call returns, so a failed accept leaves the
			// document unaccepted in memory.
			_accepted = true;
			Saved = true;

		}
		#endregion принять
		#region удаление
		private void ValidateDeletion()
		{
			ValidationResults validation = new ValidationResults();
			// Unsaved and accepted documents are rejected in one batch, which throws before any
			// rights are checked.
			if (!_id.HasValue)
			{
				//Документ не был проведен и его можно не удалять, т.к. в базу ничего не сохранялось.
				ValidationResult vr = new ValidationResult("Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);
				validation.AddResult(vr);
			}
			if (_accepted)
			{
				ValidationResult vr = new ValidationResult("Нельзя удалить принятый документ", this, "_accepted", null, null);
				validation.AddResult(vr);
			}
			if (!validation.IsValid)
			{
				throw new BusinessLogicException(validation);
			}
			//Права пользователя на удаление
			validation = new ValidationResults();
			if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
			{
				ValidationResult vr = new ValidationResult("Недостаточно прав для удаления документа", this, null, null, null);
				validation.AddResult(vr);
			}
			else if ((!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations)) &&
				// пользователь может удалять только документ своей аптеки
				((User.Instance.OrganizationTypeId != OrganizationType.Pharmacy) ||
					(User.Instance.OrganizationId != _pharmacyId.Value)))
			{
				ValidationResult vr = new ValidationResult("Нельзя отменять документ, созданный другой организацией", this, null, null, null);
				validation.AddResult(vr);
			}
			if (!validation.IsValid)
			{
				throw new BusinessLogicException(validation);
			}
		}
		public override void DeleteDocument()
		{
			// The proxy is asked to delete only after every check in ValidateDeletion has passed.
			ValidateDeletion();
			DataProxy.DeleteDocument(this, User.Instance.UserId);
		}
		#endregion удаление		
		#endregion Методы
	}
}
