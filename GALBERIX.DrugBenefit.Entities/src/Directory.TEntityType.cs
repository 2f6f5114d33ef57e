/*
 * Gives each concrete directory type typed static accessors, so callers write Employee.Get(proxy)
 * rather than passing the type argument to the base class. Every Get overload narrows to the
 * three-argument form, which forwards to Directory.Get<TEntityType>; where no condition or limit
 * is given, null and 0 are passed. ClearCache forwards the same way to the per-type cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Базовый класс для любого класса, который является сущностью базы данных
	/// «Стартовый трамплин хорош. Направление выбрать легко, только приземлиться удачно трудно.»
	/// </summary>
	[DataContract]
	public abstract class Directory<TEntityType> : Directory
		where TEntityType : Directory, new()
	{
		protected Directory(IBenefitProxy proxy) : base(proxy) { }

		public Directory() : base(null) { }

		[Obsolete]
		public static new List<TEntityType> Get(IBenefitProxy dataProxy,
			List<ICondition> conditions)
		{
			// The obsolete list form wraps the conditions in a Query with maxCount 0 and passes
			// that Query's Condition and MaxCount on.
			Query query = new Query(null, conditions, 0);
			return Get(dataProxy, query.Condition, query.MaxCount);
		}

		[Obsolete]
		public static new List<TEntityType> Get(IBenefitProxy dataProxy,
			List<Condition> conditions)
		{
			// List<Condition> cannot be passed where List<ICondition> is expected, because generic
			// lists are invariant, so the items are copied into a new list one by one.
			List<ICondition> newConditions = new List<ICondition>();

			foreach (Condition item in conditions)
			{
				newConditions.Add(item);
			}

			Query query = new Query(null, newConditions, 0);
			return Get(dataProxy, query.Condition, query.MaxCount);
		}

		public static List<TEntityType> Get(IBenefitProxy dataProxy)
		{
			// No filter: a null condition and a maxCount of 0.
			return Get(dataProxy, null, 0);
		}

		public static new List<TEntityType> Get(IBenefitProxy dataProxy,
			ICondition condition)
		{
			return Get(dataProxy, condition, 0);
		}

		public static new List<TEntityType> Get(IBenefitProxy dataProxy,
			ICondition condition, int maxCount)
		{
			// The generic call fixes the type argument to TEntityType, so the loaded list has the
			// caller's concrete type.
			return Get<TEntityType>(dataProxy, condition, maxCount);
		}

		#region Методы работы с кэшем сущностей

		public static void ClearCache()
		{
			Directory.ClearCache<TEntityType>();
		}

		#endregion//Методы работы с кэшем сущностей
	}
}
