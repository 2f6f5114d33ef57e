using System;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Дата не позже сегодняшней; пустое значение не проверяется.
    /// </summary>
    public class DateTimeBelowEqualsTodayValidatorAttribute : ValueValidatorAttribute
    {
        protected override bool IsValid(object value)
        {
            return value == null || ((DateTime)value).Date <= DateTime.Today;
        }
    }

    /// <summary>
    /// Идентификатор задан (не Guid.Empty).
    /// </summary>
    public class NotEmptyGuidValidatorAttribute : ValueValidatorAttribute
    {
        protected override bool IsValid(object value)
        {
            return value is Guid && (Guid)value != Guid.Empty;
        }
    }
}
