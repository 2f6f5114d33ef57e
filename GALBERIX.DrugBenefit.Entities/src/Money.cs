/*
 * Splits an amount into whole rubles and kopecks after rounding it to the nearest kopeck, with
 * halves rounded away from zero.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Денежная сумма: рубли (High) и копейки (Low).
    /// </summary>
    public struct Money
    {
        private readonly long _high;
        private readonly long _low;

        public Money(double value)
        {
            long kopecks = (long)Math.Round(value * 100, MidpointRounding.AwayFromZero);
            // Integer division truncates toward zero, so -1.25 becomes -125 kopecks, giving High
            // -1 and Low -25. Both parts carry the sign of the amount.
            _high = kopecks / 100;
            _low = kopecks % 100;
        }

        public long High
        {
            get { return _high; }
        }

        public long Low
        {
            get { return _low; }
        }
    }
}
