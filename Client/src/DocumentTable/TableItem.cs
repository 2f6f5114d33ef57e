namespace DocumentTable
{
	/// <summary>
	/// Класс, в котором хранится информация строки таблицы
	/// </summary>
	public class TableItem
	{
		#region Конструктор

		/// <summary>
		/// Конструктор
		/// </summary>
		public TableItem()
		{
		}

		#endregion

		#region Поля

		private string _series;

		/// <summary>
		/// Серия
		/// </summary>
		public string Series
		{
			get { return _series; }
			set { _series = value; }
		}

		private string _drugCode;

		/// <summary>
		/// Код ЛП
		/// </summary>
		public string DrugCode
		{
			get { return _drugCode; }
			set { _drugCode = value; }
		}

		private int? _drugId;

		/// <summary>
		/// Код ЛП
		/// </summary>
		public int? DrugId
		{
			get { return _drugId; }
			set { _drugId = value; }
		}

		private decimal _count;

		/// <summary>
		/// Количество
		/// </summary>
		public decimal Count
		{
			get { return _count; }
			set { _count = value; }
		}

		private decimal _price;

		/// <summary>
		/// Цена за единицу
		/// </summary>
		public decimal Price
		{
			get { return _price; }
			set { _price = value; }
		}

		private decimal _vat;

		/// <summary>
		/// НДС
		/// </summary>
		public decimal Vat
		{
			get { return _vat; }
			set
			{
				_vat = value;

				// Setting Vat re-derives Summ (and through it Price) from the stored gross total,
				// so the VAT rate and the gross total may be set in either order. Example:
				// SummTotal 118, Vat 18 gives Summ 118 / 1.18 = 100.
				Summ = _summTotal / (Vat / 100 + 1);
			}
		}

		private decimal _summ;

		/// <summary>
		/// Сумма товара
		/// </summary>
		public decimal Summ
		{
			get { return _summ; }
			set
			{
				_summ = value;

				// Price is always derived as Summ / Count, so Count must be set first and must not
				// be zero, or this throws DivideByZeroException.
				Price = _summ / Count;
			}
		}

		private decimal _summTotal;

		/// <summary>
		/// Общая сумма
		/// </summary>
		public decimal SummTotal
		{
			get { return _summTotal; }
			set
			{
				_summTotal = value;

				// Removes VAT from the gross total. With Vat still 0, Summ equals SummTotal until
				// Vat is assigned.
				Summ = _summTotal / (Vat / 100 + 1);
			}
		}

		#endregion
	}
}
