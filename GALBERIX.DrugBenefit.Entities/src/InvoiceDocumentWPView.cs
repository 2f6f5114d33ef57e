/*
 * Maps one row of the [gtbenefit].[VW_InvoiceWP] view into fields through FieldMap attributes and
 * exposes them read-only, with Field attributes giving display captions for some columns.
 * Identifier is the mapped id, and GetExtendEntity uses that same id to load the full
 * InvoiceDocumentWP through DataProxy, while GetExtendEntityType names that type without loading
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Структура Накладной-требования
	/// </summary>
	[DataContract]
	[TableMap("[gtbenefit].[VW_InvoiceWP]")]
	public class InvoiceDocumentWPView : Directory<InvoiceDocumentWPView>, IEntityView
	{
		[FieldMap("id"), DataMember]
		protected int _id;
		[FieldMap("Бюджет"), DataMember]
		protected byte _budget;
		#region Текущий склад-отправитель
		[DataMember, FieldMap("SourceWarehouseDivision_ID")]
		private int _warehouseDivisionId; //int склад
		[DataMember, FieldMap("DestinationPharmacy_ID")]
		private Guid _pharmacyId; // Guid аптека
		#endregion Текущий склад-отправитель
		#region Склад-отправитель
		[FieldMap("SourceWarehouseDivision"), DataMember]
		private string _warehouseDivisionFrom;
		#endregion Склад-отправитель
		[FieldMap("DestinationPharmacy"), DataMember]
		private string _pharmacyName; // Наименование аптеки-получателя
		[DataMember, FieldMap("DestinationPostalAddress")]
		private string _pharmacyPostalAddress; //Почтовый адрес аптеки
		[FieldMap("Номер_документа"), DataMember]
		protected string _documentNumber;
		[FieldMap("Дата_создания"), DataMember]
		protected DateTime _createdDate;
		[FieldMap("DocSumm"), DataMember]
		protected decimal _docSumm;
		[FieldMap("Accepted"), DataMember]
		private bool _accepted;
		/// <summary>
		/// Unlike line entities that return null, this view is keyed by its id.
		/// </summary>
		public override object Identifier
		{
			get { return _id; }
		}
		public int Id { get { return _id; } }
		public byte Budget
		{
			get { return _budget; }
		}
		#region Текущий склад-отправитель
		public int WarehouseDivisionId
		{
			get { return _warehouseDivisionId; }
		}
		public Guid PharmacyId
		{
			get { return _pharmacyId; }
		}
		#endregion  Текущий склад-отправитель
		#region Склад-отправитель
		[Field("Склад - отправитель")]
		public string WarehouseDivisionFrom
		{
			get { return _warehouseDivisionFrom; }
		}
		#endregion Склад-отправитель
		[Field("Аптека - получатель")]
		public string PharmacyName
		{
			get { return _pharmacyName; }
		}
		public string PharmacyPostalAddress
		{
			get { return _pharmacyPostalAddress; }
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
			// Accepted has no setter, like every property here, so changes must go through the
			// full entity.
			get { return _accepted; }
		}

		public Entity GetExtendEntity()
		{
			// Matches the full document by the id this view carries.
			ICondition condition = new Condition("_id", Comparison.Equal, _id);
			// The trailing 0 is passed through unchanged to the generic Get call.
			List<InvoiceDocumentWP> proxy_list = InvoiceDocumentWP.Get<InvoiceDocumentWP>(DataProxy, condition, 0);
			// Zero matches also take this branch, and the message then speaks of more than one.
			if (proxy_list.Count == 1)
			{
				// Only an exact single match is returned; any other count throws instead of
				// returning null.
				return proxy_list[0];
			}
			else
				throw new Exception("По одному идентификатору найдено более одного перемещения");
		}

		/// <summary>
		/// Lets callers learn the extended type without a database round trip.
		/// </summary>
		public Type GetExtendEntityType()
		{
			return typeof(InvoiceDocumentWP);
		}
	}
}
