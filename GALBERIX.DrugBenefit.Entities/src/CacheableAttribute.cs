using System;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Only one per class and not inherited; each entity class has to declare it for itself.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	internal sealed class CacheableAttribute : Attribute
	{
		private int _timeout;

		/// <summary>
		/// A timeout of zero is used when none is given.
		/// </summary>
		public CacheableAttribute()
			: this(0)
		{
		}

		/// <summary>
		/// Session-level entries live until the program ends (a timeout of zero).
		/// </summary>
		public CacheableAttribute(DataCacheLevel cacheLevel)
			: this(0)
		{
		}

		public CacheableAttribute(int timeout)
		{
			_timeout = timeout;
		}

		public int TimeOut
		{
			get { return _timeout; }
		}
	}

	/// <summary>
	/// Уровень кэширования справочника.
	/// </summary>
	internal enum DataCacheLevel
	{
		Session
	}
}
