/*
 * Contract for views that return an extended Entity and its Type.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
	public interface IEntityView
	{
		Entity GetExtendEntity();

		Type GetExtendEntityType();
	}
}
