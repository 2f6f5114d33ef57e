using System;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Модель представления для сравнительного анализа потребления инвалидами
	/// и льготниками по МНН в разрезе группы ЛС
	/// </summary>
	[Serializable]
	public class DisabledReportByMNN
	{
		/// <summary>
		/// Код ФТГ, Код класса, Код подкласса
		/// </summary>
		[FieldMap("PharmCode")]
		private string _pharmCode;
		
		/// <summary>
		/// Группа, Класс, Подкласс
		/// </summary>
		[FieldMap("PharmName")]
		private string _pharmName;
		
		/// <summary>
		/// МНН
		/// </summary>
		[FieldMap("MNN")]
		private string _mnn;
		
		/// <summary>
		/// Списали рег. препаратов по рецепту
		/// </summary>
		[FieldMap("WriteoutRegPrescCount")]
		private int _writeoutRegPrescCount;
		
		/// <summary>
		/// Списали фед. препаратов по рецепту
		/// </summary>
		[FieldMap("WriteoutFedPrescCount")]
		private int _writeoutFedPrescCount;
		
		/// <summary>
		/// Отпущено регион. инвалиды
		/// </summary>
		[FieldMap("ServedRegPatients")]
		private int _servedRegPatients;
		
		/// <summary>
		/// Рег. списанных рецептов отпущено
		/// </summary>
		[FieldMap("ReleasedRegPresCount")]
		private int _releasedRegPresCount;
		
		/// <summary>
		/// Стоимость рег. списанных рецептов отпущено
		/// </summary>
		[FieldMap("ReleasedRegPresSum")]
		private decimal _releasedRegPresSum;
		
		/// <summary>
		/// Отпущено федер. инвалиды
		/// </summary>
		[FieldMap("ServedFedPatients")]
		private int _servedFedPatients;
		
		/// <summary>
		/// Фед. списанных рецептов отпущено
		/// </summary>
		[FieldMap("ReleasedFedPresCount")]
		private int _releasedFedPresCount;
		
		/// <summary>
		/// Стоимость фед. списанных рецептов отпущено
		/// </summary>
		[FieldMap("ReleasedFedPresSum")]
		private decimal _releasedFedPresSum;

		#region Свойства

		/// <summary>
		/// ФТГ, Класс, Подкласс
		/// </summary>
		public string PharmCode
		{
			// Report row filled through the FieldMap names; every property is read-only, so its
			// values come only from the loaded row.
			get { return _pharmCode; }
		}

		/// <summary>
		/// Наименование ФТГ, Класс, Подкласс
		/// </summary>
		public string PharmName
		{
			get { return _pharmName; }
		}

		/// <summary>
		/// МНН
		/// </summary>
		public string MNN
		{
			// Numeric fields default to 0 when the row leaves them unset, so 0 can mean either
			// missing or truly zero.
			get { return _mnn; }
		}

		/// <summary>
		/// Списали рег. препаратов по рецепту
		/// </summary>
		public int WriteoutRegPrescCount
		{
			get { return _writeoutRegPrescCount; }
		}

		/// <summary>
		/// Списали фед. препаратов по рецепту
		/// </summary>
		public int WriteoutFedPrescCount
		{
			get { return _writeoutFedPrescCount; }
		}

		/// <summary>
		/// Отпущено регион. инвалиды
		/// </summary>
		public int ServedRegPatients
		{
			get { return _servedRegPatients; }
		}

		/// <summary>
		/// Рег. списанных рецептов отпущено
		/// </summary>
		public int ReleasedRegPresCount
		{
			get { return _releasedRegPresCount; }
		}

		/// <summary>
		/// Стоимость рег. списанных рецептов отпущено
		/// </summary>
		public decimal ReleasedRegPresSum
		{
			// The sums are decimal, so adding up the rows keeps currency precision.
			get { return _releasedRegPresSum; }
		}

		/// <summary>
		/// Отпущено федер. инвалиды
		/// </summary>
		public int ServedFedPatients
		{
			get { return _servedFedPatients; }
		}

		/// <summary>
		/// Фед. списанных рецептов отпущено
		/// </summary>
		public int ReleasedFedPresCount
		{
			get { return _releasedFedPresCount; }
		}

		/// <summary>
		/// Стоимость фед. списанных рецептов отпущено
		/// </summary>
		public decimal ReleasedFedPresSum
		{
			// The regional and federal pairs cover the same measures and differ only by budget, so
			// any change must be made to both.
			get { return _releasedFedPresSum; }
		}

		#endregion//Свойства
	}
}
