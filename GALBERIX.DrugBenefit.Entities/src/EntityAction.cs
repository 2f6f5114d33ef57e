namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Действие с сущностью
    /// </summary>
    public enum EntityAction : short
    {
        /// <summary>
        /// DELETE is zero, the default for an unset value.
        /// </summary>
        DELETE = 0,
        ADD    = 1,
        SAVE   = 2,
        Refresh = 3
    }
}
