using System;

namespace Client
{
    /// <summary>
    /// boolean атрибут, определяющий, возможно ли открыть в системе
    /// несколько окон одного рабочего элемента
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class AllowMultiItemsAttribute : Attribute
    {
        /// <summary>
        /// Inherited is false, so a subclass of a marked work item is unrestricted unless it
        /// carries the attribute itself.
        /// </summary>
        private bool _allowMultiItems;

        /// <summary>
        /// Возможно ли открыть в системе несколько окон одного рабочего элемента
        /// </summary>
        public bool AllowMultiItems { get { return _allowMultiItems; } }
        /// <summary>
        /// Задает значение allowMultiItems
        /// </summary>
        public AllowMultiItemsAttribute(bool allowMultiItems)
        {
            _allowMultiItems = allowMultiItems;
        }
    }
}
