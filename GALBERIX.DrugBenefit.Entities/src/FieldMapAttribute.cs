namespace GALBERIX.DrugBenefit.Entities
{
	using System;

	/// <summary>
	/// Атрибут, определяющий поле для маппинга, и если необходимо существование
	/// данного поля в таблице БД.
	/// Используется для ВСЕХ полей простого типа, хранимых в объектах доменной
	/// модели.
	/// Поля, для которых задан этот атрибут, будут автоматически мапиться на
	/// таблицы БД функциями BaseDataProxy.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
	public sealed class FieldMapAttribute : Attribute
	{
		/// <summary>
		/// Имя поля в таблице БД.
		/// </summary>
		private string _fieldName;
		/// <summary>
		/// Имя поля в таблице БД.
		/// </summary>
		public string FieldName
		{
			// Holds the raw column name taken from the constructor argument; it is not checked for
			// null or empty.
			get { return _fieldName; }
		}

		/// <summary>
		/// Определяет существование поля данного типа в таблице БД.
		/// </summary>
		/// <remarks>
		/// Для работы с базой данных эта информация не используется.
		/// Необходима для использования различными инструментами,
		/// например ValidationRuleProvider'ом.
		/// </remarks>
		private bool _mustExist = true;
		/// <summary>
		/// Определяет существование поля данного типа в таблице БД.
		/// </summary>
		/// <remarks>
		/// Для работы с базой данных эта информация не используется.
		/// Необходима для использования различными инструментами,
		/// например ValidationRuleProvider'ом.
		/// </remarks>
		public bool MustExist
		{
			// Defaults to true when the one-argument constructor is used, so a field counts as
			// required in the table unless false is passed in explicitly.
			get { return _mustExist; }
		}

		/// <summary>
		/// Поле является идентификатором сущности.
		/// </summary>
		bool _isIdentifier;

		/// <summary>
		/// Поле является идентификатором сущности.
		/// </summary>
		public bool IsIdentifier
		{
			// Stays false unless the three-argument constructor is used; there is no other way to
			// set it.
			get { return _isIdentifier; }
		}

		/// <summary>
		/// Конструктор атрибута для маппинга поля сущности на поле БД.
		/// </summary>
		/// <param name="fieldName">Имя поля в БД.</param>
		public FieldMapAttribute(string fieldName)
		{
			_fieldName = fieldName;
		}

		/// <summary>
		/// Конструктор атрибута для маппинга поля сущности на поле БД.
		/// </summary>
		/// <param name="fieldName">Имя поля в БД.</param>
		/// <param name="mustExist">Обязательность существования поля в БД.</param>
		public FieldMapAttribute(string fieldName, bool mustExist)
		{
			_fieldName = fieldName;
			_mustExist = mustExist;
		}
		/// <summary>
		/// Конструктор атрибута для маппинга поля сущности на поле БД.
		/// </summary>
		/// <param name="fieldName">Имя поля в БД.</param>
		/// <param name="mustExist">Обязательность существования поля в БД.</param>
		/// <param name="isIdentifier">Является ли поле идентификатором.</param>
		public FieldMapAttribute(string fieldName, bool mustExist, bool isIdentifier)
		{
			_fieldName = fieldName;
			_mustExist = mustExist;
			_isIdentifier = isIdentifier;
		}
	}
}
