namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Элемент DPI точки отпуска.
	/// </summary>
	public class DeliveryPointItemData
	{
	}
}
