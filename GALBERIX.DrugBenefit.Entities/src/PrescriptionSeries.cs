/*
 * Maps prescription series by budget as a cacheable directory with no key, and builds a series
 * string for a budget without touching storage.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    ///  Серия рецепта
    /// </summary>
    [TableMap("[gtbenefit].[Серия_рецепта]")]
    [DataContract]
    [Cacheable]
    public class PrescriptionSeries : Directory<PrescriptionSeries>
    {
        /// <summary>
        /// Бюджет
        /// </summary>
        [DataMember]
        [FieldMap("Бюджет")]
        private byte _budget;
        /// <summary>
        /// Номер серии
        /// </summary>
        [FieldMap("Серия")]
        [DataMember]
        private string _series;
        public override object Identifier
        {
            // No key is exposed, so rows cannot be told apart by Identifier.
            get { return null; }
        }

        public PrescriptionSeries(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public PrescriptionSeries()
            : base(null)
        {
        }
        /// <summary>
        /// Бюджет
        /// </summary>
        public byte Budget
        {
            get { return _budget; }
        }
        /// <summary>
        /// Номер серии
        /// </summary>
        public string Series
        {
            get { return _series; }
        }

        /// <summary>
        /// Builds the series from a fixed prefix per budget followed by the two-digit year of the
        /// current local date, so the result changes at each new year.
        /// </summary>
        public static string GetSeries(IBenefitProxy dataProxy, byte budget)
        {
            switch (budget)
            {
                case 1:
                    return "11421" + DateTime.Today.ToString("yy");
                case 2:
                    return "11422" + DateTime.Today.ToString("yy");
                // Budgets other than 1 and 2, including 0, throw BusinessLogicException.
                default: throw new ValidationErrors.BusinessLogicException("Не задан бюджет");
            }
        }
    }
}
