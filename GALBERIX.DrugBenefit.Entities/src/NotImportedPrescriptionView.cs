/*
 * Maps rows of the not-imported prescription view onto the PrescriptionView shape; its overrides
 * name NotImportedPrescription as the full entity type and load that entity by the row's _id.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	[TableMap("[gtbenefit].[VW_NotImportedPrescription]")]
	[DataContract]
	public class NotImportedPrescriptionView : PrescriptionView
	{
		public NotImportedPrescriptionView(IBenefitProxy proxy)
			: base(proxy)
		{
		}

		/// <summary>
		/// Создает экземпляр нелзагруженного объека представления.
		/// </summary>
		public NotImportedPrescriptionView()
			: base(null)
		{

		}

		public override Type GetExtendEntityType()
		{
			return typeof(NotImportedPrescription);
		}

		public override Entity GetExtendEntity()
		{
			// A row without _id has nothing to load by, so this throws before Load is called.
			if (_id == null)
				throw new ArgumentNullException("Невозможно загрузить сущность Prescription, так как сущность PrescriptionView не содержит данных.", (Exception)null);
			return NotImportedPrescription.Load(DataProxy, _id.Value);
		}
	}
}
