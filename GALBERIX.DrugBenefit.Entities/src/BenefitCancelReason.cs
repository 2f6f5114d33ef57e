using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Справочник - Причины снятия льготы
	/// </summary>
    [CacheableDirectory(int.MaxValue)]
	[TableMap("dbo.[Причины снятия с учёта]")]
	[DataContract()]
	public class BenefitCancelReason : Directory<BenefitCancelReason>
	{
		/// <summary>
		/// Идентификатор причины снятия льготы
		/// </summary>
		[DataMember()]
		[FieldMap("id", true, true)]
		private Guid _id;

		/// <summary>
		/// The id comes from the table on load; there is no setter.
		/// </summary>
		public override object Identifier
		{
			get { return _id; }
		}

		/// <summary>
		/// Идентификатор причины снятия льготы
		/// </summary>
		public Guid Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Наименование причины снятия льготы
		/// </summary>
		[DataMember()]
		[FieldMap("Наименование")]
		private string _name;

		/// <summary>
		/// Наименование причины снятия льготы
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		public BenefitCancelReason(IBenefitProxy proxy)
			: base(proxy)
		{
		}

		public BenefitCancelReason()
		{
		}
	}
}
