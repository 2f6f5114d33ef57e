
namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Состояния элемента лекарств
    /// </summary>
    public enum DrugItemState : byte
    {
        /// <summary>
        /// Создана
        /// </summary>
        Created     = 0,

        /// <summary>
        /// Отпущена
        /// </summary>
        Released    = 2,
        /// <summary>
        /// Возвращена 
        /// </summary>
        Returned    = 3,

        /// <summary>
        /// Списана
        /// </summary>
        WrittenOff  = 4,

        /// <summary>
        /// Перемещаются
        /// </summary>
        Moving      = 7,

        /// <summary>
        /// Подлежит списанию
        /// </summary>
        MustWritteOff   = 8
    }
}
