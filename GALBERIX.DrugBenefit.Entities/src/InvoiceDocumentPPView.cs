/*
 * Gives a read-only row of a consignment-note view, holding the sender and receiver pharmacies
 * with their names, the document number, creation date, sum and accepted flag. None of its
 * properties has a setter, so values come only from the mapped fields. Through IEntityView it can
 * load the full InvoiceDocumentPP with the same id and report that type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using System.ServiceModel;
using System.Data.SqlClient;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Содержит данные накладной ПП
	/// </summary>
	[TableMap("[gtbenefit].[VW_InvoicePP]")]
	[DataContract()]
	public class InvoiceDocumentPPView : Directory<InvoiceDocumentPPView>, IEntityView
	{
		/// <summary>
		/// Идентификатор ПП
		/// </summary>
		[FieldMap("id")]
		[DataMember()]
		protected int _id;
		
		/// <summary>
		/// бюджетность
		/// </summary>
		[FieldMap("Бюджет")]
		[DataMember()]
		protected byte _budget;

		/// <summary>
		/// Идентификатор аптеки отправителя
		/// </summary>
		[FieldMap("SourcePharmacy_ID")]
		[DataMember()]
		private Guid _sourcePharmacyId;

		/// <summary>
		/// id получающей аптеки
		/// </summary>
		[FieldMap("DestinationPharmacy_ID")]
		[DataMember()]
		private Guid _destinationPharmacyId;

		/// <summary>
		/// Наименование аптеки получателя
		/// </summary>
		[FieldMap("DestinationPharmacy")]
		[DataMember()]
		private string _destinationPharmacy;

		/// <summary>
		/// Наименование аптеки отправителя
		/// </summary>
		[FieldMap("SourcePharmacy")]
		[DataMember()]
		private string _pharmacyName;

		/// <summary>
		/// Номер документа
		/// </summary>
		[FieldMap("Номер_документа")]
		[DataMember()]
		protected string _documentNumber;

		/// <summary>
		/// Дата создания
		/// </summary>
		[FieldMap("Дата_создания")]
		[DataMember()]
		protected DateTime _createdDate;

		/// <summary>
		/// The document sum taken from the view's DocSumm column.
		/// </summary>
		[FieldMap("DocSumm")]
		[DataMember()]
		protected decimal _docSumm;

		/// <summary>
		/// Товар принят
		/// </summary>
		[FieldMap("Accepted")]
		[DataMember()]
		private bool _accepted;

		/// <summary>
		/// Returns the int id boxed as an object for the generic Directory base.
		/// </summary>
		public override object Identifier
		{
			get { return _id; }
		}

		public int Id
		{
			get { return _id; }
		}

		public byte Budget
		{
			get { return _budget; }
		}

		public Guid SourcePharmacyId
		{
			get { return _sourcePharmacyId; }
		}

		public Guid DestinationPharmacyId
		{
			get { return _destinationPharmacyId; }
		}

		[Field("Аптека - получатель")]
		public string DestinationPharmacy
		{
			get { return _destinationPharmacy; }
		}

		[Field("Аптека - отправитель")]
		public string PharmacyName
		{
			get { return _pharmacyName; }
		}

		[Field("№ накладной")]
		public string DocumentNumber
		{
			get { return _documentNumber; }
		}

		[Field("Дата ввода")]
		public DateTime CreatedDate
		{
			get { return _createdDate; }
		}

		[Field("Сумма")]
		public decimal DocSumm
		{
			get { return _docSumm; }
		}

		[Field("Товар принят")]
		public bool Accepted
		{
			get { return _accepted; }
		}
		
		/// <summary>
		/// Возвращает расширенный документ по идентификатору
		/// </summary>
		/// <returns></returns>
		public Entity GetExtendEntity()
		{
			// Loads the full document by this view row's id, using the view's own DataProxy, so
			// that proxy must be set first.
			List<InvoiceDocumentPP> lstInvs = InvoiceDocumentPP.Get<InvoiceDocumentPP>(this.DataProxy, new Condition("_id", Comparison.Equal, this._id), 0);
			// Any count other than exactly one, including none, raises an exception.
			if (lstInvs.Count == 1)
				return lstInvs[0];
			else
				throw new Exception("По одному идентификатору найдено более одного перемещения");
		}

		/// <summary>
		/// Тип расширенного документа
		/// </summary>
		/// <returns></returns>
		public Type GetExtendEntityType()
		{
			// Names the type that GetExtendEntity returns, without querying anything.
			return typeof(InvoiceDocumentPP);
		}

	}
}
