using System;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Строка суммарной заявки.
	/// </summary>
	[TableMap("[gtbenefit].[VW_SummaryOrderPosition]")]
	[DataContract]
	public class SummaryOrderPosition
		: Directory<SummaryOrderPosition>
	{
		/// <summary>
		/// Идентификатор позиции справочника препаратов, которая и является строкой в суммарной заявке.
		/// </summary>
		[FieldMap("GroupId")]
		[DataMember]
		private int _groupId;

		/// <summary>
		/// The column name is spelled "SummaruOrder_ID" and must stay that way to match the view.
		/// </summary>
		[FieldMap("SummaruOrder_ID")]
		[DataMember]
		private int _summaryOrderId;

		[FieldMap("Order_ID")]
		[DataMember]
		private int _orderId;

		[FieldMap("DrugGroupName")]
		[DataMember]
		private string _groupName;

		[FieldMap("Lpu_ID")]
		[DataMember]
		private Guid _hcuId;

		[FieldMap("LpuName")]
		[DataMember]
		private string _hcuName;

		[FieldMap("Year")]
		[DataMember]
		private short _year;

		[FieldMap("HalfYear")]
		[DataMember]
		private byte _halfYear;

		/// <summary>
		/// Источник финансирования.
		/// </summary>
		[FieldMap("Budget")]
		[DataMember]
		private Budget _budget;

		/// <summary>
		/// Количество.
		/// </summary>
		[FieldMap("Count")]
		[DataMember]
		protected int _count;

		/// <summary>
		/// Цена за один комплект.
		/// </summary>
		[FieldMap("Price")]
		[DataMember]
		protected decimal _price;

		/// <summary>
		/// Остаток ЛС на аптечном складе.
		/// </summary>
		[FieldMap("Remains")]
		[DataMember]
		protected decimal _remains;

		/// <summary>
		/// Код фармгруппы.
		/// </summary>
		[FieldMap("PharmGroup665Id")]
		[DataMember]
		protected int _pharmGroup665Id;

		/// <summary>
		/// Фармгруппа.
		/// </summary>
		[FieldMap("PharmGroup665")]
		[DataMember]
		private string _pharmGroupName;

		/// <summary>
		/// Has no FieldMap and no DataMember, so it is never loaded from the view or sent over WCF.
		/// Within the code shown it is never set, so PurchaseMethod returns null unless a subclass
		/// sets it.
		/// </summary>
		protected string _purchaseMethod;

		/// <summary>
		/// Идентификатор записи.
		/// </summary>
		public override object Identifier
		{
			// The key is the drug-group id alone. Two rows for the same group from different
			// orders or healthcare facilities share a key and cannot be told apart by Identifier.
			get { return _groupId; }
		}

		/// <summary>
		/// Позиция справочника препаратов, к которому привязана данная строка суммарной заявки.
		/// </summary>
		public int GroupId
		{
			get { return _groupId; }
		}

		/// <summary>
		/// Id суммарной заявки, из фторой получена данная строка-позиция.
		/// </summary>
		public int SummaryOrderId
		{
			get { return _summaryOrderId; }
		}

		/// <summary>
		/// Id заявки ЛПУ, к которой привязана данная строка-позиция суммарной заявки.
		/// </summary>
		public int OrderId
		{
			get { return _orderId; }
		}

		/// <summary>
		/// Название позиции из справочника препаратов, отображаемое в веб-МЗ в качестве названия строки суммарной заявки.
		/// </summary>
		public string GroupName
		{
			get { return _groupName; }
		}

		/// <summary>
		/// Id ЛПУ, из заявки которого получена данная строка суммарной заявки.
		/// </summary>
		public Guid HcuId
		{
			get { return _hcuId; }
		}

		/// <summary>
		/// Название ЛПУ из заявки которого 
		/// </summary>
		public string HcuName
		{
			get { return _hcuName; }
		}

		public short Year
		{
			get { return _year; }
		}

		public byte HalfYear
		{
			get { return _halfYear; }
		}

		/// <summary>
		/// Источник финансирования.
		/// </summary>
		public Budget Budget
		{
			get { return _budget; }
		}

		/// <summary>
		/// Количество.
		/// </summary>
		public int Count
		{
			get { return _count; }
			set { _count = value; }
		}

		/// <summary>
		/// Цена за один комплект
		/// </summary>
		public decimal Price
		{
			get { return _price; }
			set { _price = value; }
		}

		/// <summary>
		/// Остаток ЛС на аптечном складе.
		/// </summary>
		public decimal Remains
		{
			get { return _remains; }
		}

		/// <summary>
		/// Код фармгруппы.
		/// </summary>
		public int PharmGroup665Id
		{
			get { return _pharmGroup665Id; }
		}

		/// <summary>
		/// Фармгруппа.
		/// </summary>
		public string PharmGroupName
		{
			get { return _pharmGroupName; }
		}

		/// <summary>
		/// Метод закупки - аукцион, Котировки.
		/// </summary>
		public string PurchaseMethod
		{
			get { return _purchaseMethod; }
		}

		#region Свойства, необходимые для отображения

		public decimal Summ
		{
			// Total value of the row: the price per set times the count. For example, 12.50 * 4 =
			// 50.00. The count is converted to decimal before multiplying, so the result stays
			// exact and does not go through int arithmetic.
			get { return this._price * (decimal)this._count; }
		}

		/// <summary>
		/// Получить позиция справочника препаратов, к которому привязана данная строка суммарной заявки.
		/// </summary>
		public DrugGroup DrugGroup
		{
			get
			{
				if (DataProxy != null)
					return Directory<DrugGroup>.Get(DataProxy, new Condition("_id", Comparison.Equal, this._groupId))[0];
				throw new Exception("SummaryOrderPosition: Не задан DataProxy.");
			}
		}

		/// <summary>
		/// Является ли запись ЖВНЛС.
		/// </summary>
		public string Register
		{
			get
			{
				if (this.DrugGroup.IsEssential)
					return "реестр";
				return "нет";
			}
		}

		/// <summary>
		/// Наименование упаковки.
		/// </summary>
		public string DrugMeasureUnit { get { return this.DrugGroup.MeasureUnit; } }

		public Organization HCU
		{
			get
			{
				if (DataProxy != null)
					return Directory<Organization>.Get(DataProxy, new Condition("_id", Comparison.Equal, this._hcuId))[0];
				throw new Exception("SummaryOrderPosition: Не задан DataProxy.");
			}
		}

		/// <summary>
		/// Название ЛПУ из заявки которого 
		/// </summary>
		public string HCUName
		{
			get { return this.HCU.FullName; }
		}
		#endregion


	}
}
