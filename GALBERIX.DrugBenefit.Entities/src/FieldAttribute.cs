using System;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Атрибут, указывающий на отображаемое имя свойства.
    /// Нужен для формирования отчетов, когда имена свойств в объекте и в 
    /// отчет различаются.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class FieldAttribute : Attribute
    {
        private string _viewName;

        /// <summary>
        /// False unless the two-argument constructor sets it.
        /// </summary>
        private bool _editable;

        /// <summary>
        /// Отображаемое название свойства
        /// </summary>
        public string ViewName { get { return _viewName; } }

        /// <summary>
        /// валидный для редактирования или нет
        /// </summary>
        public bool Editable { get { return _editable; } }

        /// <summary>
        /// Конструктор атрибута.
        /// </summary>
        /// <param name="viewName">Отображаемое название свойства</param>
        public FieldAttribute(string viewName)
        {
            // Both null and empty names are rejected. The message is passed as the exception text
            // with no inner exception.
            if (string.IsNullOrEmpty(viewName))
                throw new ArgumentNullException("Не задано название свойства", (Exception)null);
            _viewName = viewName;
        }

        /// <summary>
        /// Конструктор атрибута.
        /// </summary>
        /// <param name="viewName">Отображаемое название свойства</param>
        /// <param name="editable">Является ли свойство валидным для редактирования</param>
        public FieldAttribute(string viewName, bool editable)
        {
            if (string.IsNullOrEmpty(viewName))
                throw new ArgumentNullException("Не задано название свойства", (Exception)null);
            _viewName = viewName;
            _editable = editable;
        }
    }
}
