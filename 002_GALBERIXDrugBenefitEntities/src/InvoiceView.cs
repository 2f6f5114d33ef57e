namespace GALBERIX.DrugBenefit.Entities
{
}
