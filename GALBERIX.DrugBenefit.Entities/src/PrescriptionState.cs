/*
 * Byte-sized prescription states with explicit numbers 0 to 12; an unset value defaults to
 * Created.
 */
namespace GALBERIX.DrugBenefit.Entities
{
	public enum PrescriptionState : byte
	{
		Created = 0,
		Written = 1,
		Released = 2,
		Deferred = 3,
		Canceled = 4,
		Expired = 5,
		NotImported = 6,
		NoGoods = 7,
		Imported = 8,
		Declined = 9,
		Verified = 10,
		Transient = 11,
		Returned = 12
	}
}
