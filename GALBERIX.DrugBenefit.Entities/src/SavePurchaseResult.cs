/*
 * Result of saving a purchase: its Id plus the Ids of its positions.
 */
using System.Collections.Generic;

namespace GALBERIX.DrugBenefit.Entities
{
	using System.Runtime.Serialization;
	[DataContract]
	public class SavePurchaseResult
	{
		[DataMember]
		public int PurchaseId;

		[DataMember]
		public List<int> PositionIds;
	}
}
