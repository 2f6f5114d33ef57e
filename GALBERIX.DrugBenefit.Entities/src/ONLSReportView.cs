using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Данные для строки отчета "Отчет по ОНЛС исполнения рецептов"
	/// </summary>
	[DataContract]
	[TableMap("[gtbenefit].[VW_ONLSReport]")]
	public class ONLSReportView : Directory<ONLSReportView>
	{
		/// <summary>
		/// Идентификатор рецепта
		/// </summary>
		[FieldMap("id")]
		[DataMember]
		private Guid _id;

		[FieldMap("Budget")]
		[DataMember]
		private byte _budget;

		/// <summary>
		/// Дата отпуска
		/// </summary>
		[FieldMap("ReleaseDate")]
		[DataMember]
		private DateTime _releaseDate;

		/// <summary>
		/// Дата выписки
		/// </summary>
		[FieldMap("WriteOutDate")]
		[DataMember]
		private DateTime _writeOutDate;

		/// <summary>
		/// Состояние рецепта
		/// </summary>
		[FieldMap("State_Id")]
		[DataMember]
		private byte _state;

		/// <summary>
		/// Выписан "Умер для регистрационной цели"
		/// </summary>
		[FieldMap("IsExpiredOnDeferred")]
		[DataMember]
		private bool _isExpiredOnDeferred;

		/// <summary>
		/// No check is made that this is a non-empty Guid. Rows with no person come back as
		/// Guid.Empty.
		/// </summary>
		[FieldMap("personId")]
		[DataMember]
		private Guid _personId;

		/// <summary>
		/// Возраст
		/// </summary>
		[FieldMap("PersonAge")]
		[DataMember]
		private int _personAge;

		/// <summary>
		/// Пол
		/// </summary>
		[FieldMap("Sex")]
		[DataMember]
		private string _sex;

		/// <summary>
		/// Выписан препарат из семи нозологий
		/// </summary>
		[FieldMap("Семь_нозологий")]
		[DataMember]
		private bool _isSevenNosology;

		/// <summary>
		/// Код категории льготника
		/// </summary>
		[FieldMap("BenefitCategoryCode")]
		[DataMember]
		private string _benefitCategoryCode;

		/// <summary>
		/// Stored apart from _budget. This is the budget of the patient's benefit, while _budget
		/// belongs to the prescription row, and the two can differ.
		/// </summary>
		[FieldMap("BenefitBudget")]
		[DataMember]
		private byte _benefitBudget;

		/// <summary>
		/// Сумма выписанного и отсроченого препарата в отпуске
		/// </summary>
		[FieldMap("ReleasePriceSum")]
		[DataMember]
		private decimal _releasePriceSum;

		/// <summary>
		/// Была ли у льготника федеральная льгота или федерального списка препрарат.
		/// </summary>
		[FieldMap("FederalBenefitsCount")]
		[DataMember]
		private int _federalBenefitsCount;

		/// <summary>
		/// Идентификатор.
		/// </summary>
		public override object Identifier
		{
			// The record key is the prescription id, boxed as an object.
			get { return _id; }
		}

		/// <summary>
		/// Идентификатор рецепта
		/// </summary>
		public Guid Id
		{
			get { return _id; }
		}

		public byte Budget
		{
			get { return _budget; }
		}

		/// <summary>
		/// Дата отпуска
		/// </summary>
		public DateTime ReleaseDate
		{
			get { return _releaseDate; }
		}

		/// <summary>
		/// Дата выписки
		/// </summary>
		public DateTime WriteOutDate
		{
			get { return _writeOutDate; }
		}

		/// <summary>
		/// Состояние рецепта
		/// </summary>
		public byte State
		{
			get { return _state; }
		}

		/// <summary>
		/// Выписан "Умер для регистрационной цели"
		/// </summary>
		public bool IsExpiredOnDeferred
		{
			get { return _isExpiredOnDeferred; }
		}

		public Guid PersonId
		{
			get { return _personId; }
		}

		/// <summary>
		/// Возраст
		/// </summary>
		public int PersonAge
		{
			get { return _personAge; }
		}

		/// <summary>
		/// Пол
		/// </summary>
		public string Sex
		{
			get { return _sex; }
		}

		/// <summary>
		/// Выписан препарат из семи нозологий
		/// </summary>
		public bool IsSevenNosology
		{
			get { return _isSevenNosology; }
		}

		/// <summary>
		/// Код категории льготника
		/// </summary>
		public string BenefitCategoryCode
		{
			get { return _benefitCategoryCode; }
		}

		public byte BenefitBudget
		{
			get { return _benefitBudget; }
		}

		/// <summary>
		/// Сумма выписанного и отсроченого препарата в отпуске
		/// </summary>
		public decimal ReleasePriceSum
		{
			get { return _releasePriceSum; }
		}

		/// <summary>
		/// Была ли у льготника федеральная льгота или федерального списка препрарат.
		/// </summary>
		public int FederalBenefitsCount
		{
			get { return _federalBenefitsCount; }
		}
	}
}
