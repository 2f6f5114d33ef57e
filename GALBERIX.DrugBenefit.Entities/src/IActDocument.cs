/*
 * Contract for act documents that exposes their drug items and an optional identifier.
 */
using System.Collections.Generic;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Интерфейс АКТА
    /// </summary>
    public interface IActDocument
    {
        List<DrugItem> DrugItems { get; }
        int? Id { get; }
    }
}
