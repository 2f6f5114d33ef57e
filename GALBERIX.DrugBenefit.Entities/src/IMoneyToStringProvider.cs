/*
 * A format provider that can also turn a Money value into a string.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
	public interface IMoneyToStringProvider : IFormatProvider
	{
		string MoneyToString(Money m);
	}
}
