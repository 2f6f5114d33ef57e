using System;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;

namespace Client
{
    //расширенное событие для обработки ошибок (когда не вышло сохранить сущность)
    //expanded event for exceptions handling (when we failed to save)
    public delegate void ExceptionEventHandler(Exception ex);

    /// <summary>
    /// Презентор
    /// </summary>
    public interface IPresenter
    {
        /// <summary>
        /// Вид, связанный с презентором
        /// </summary>
        IView View { get; set; }
        /// <summary>
        /// Событие возникает после закрытия вида
        /// </summary>
        event EventHandler Closed;
        /// <summary>
        /// Метод закрывает вид
        /// </summary>
        bool Close();
        /// <summary>
        /// Заголовок вида
        /// </summary>
        string Caption { get; }
        /// <summary>
        /// Событие возникает после изменения заголовка
        /// </summary>
        event EventHandler CaptionChanged;
        /// <summary>
        /// WorkItem.Identifier appends this entity's Identifier to the work item type name. That
        /// keeps one window per entity when multiple items are disallowed, so a null Identifier
        /// lifts that limit.
        /// </summary>
        Entity Entity { get; set; }
        //обработчик события 
        event ExceptionEventHandler HandleException;
        //метод вызывает MainWorkItem.RefreshWorkItems()
        //обновляет сущность в презентере
        void RefreshEntity(Entity entity, EntityAction action);
        System.Type EntityType { get; }
    }
}
