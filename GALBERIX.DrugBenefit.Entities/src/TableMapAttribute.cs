using System;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Привязка класса сущности к таблице в БД
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class TableMapAttribute: Attribute
    {
        string _tableName;
        bool _specifyFieldList;

        public string TableName
        {
            get { return _tableName; }
        }

        public bool SpecifyFieldList
        {
            get { return _specifyFieldList; }
        }


        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="tableName">Имя таблицы</param>
        public TableMapAttribute(string tableName) : this(tableName, false) {}

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="tableName">Имя таблицы</param>
        public TableMapAttribute(string tableName, bool specifyFieldList)
        {
            _tableName = tableName;
            _specifyFieldList = specifyFieldList;
        }
    }
}
